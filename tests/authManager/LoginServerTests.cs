using System;
using System.IO;
using System.Threading;
using authManager;
using Xunit;

namespace Bot.Tests.authManager
{
    public class LoginServerTests
    {
        // The licence server is not reachable here: the login thread fails and logs it, and the
        // program stays logged out.
        [Fact]
        public void AKeyTheServerHasNotAcceptedLeavesTheProgramLoggedOut()
        {
            using (var log = new ConsoleCapture())
            {
                LoginServer.BeginLogin("NOT-ACCEPTED-KEY", "Milling");
                Assert.True(SpinWait.SpinUntil(() => log.Text.Contains("[E]"), 10000));
                Assert.False(SpinWait.SpinUntil(() => LoginServer.IsConnected, 2000));
                Assert.Equal("not-accepted-key", LoginServer.ServerAddress);
            }
        }
    }
}
