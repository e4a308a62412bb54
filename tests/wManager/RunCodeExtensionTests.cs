/*
 * Runs C# snippets through RunCodeExtension and reads their effect back through the shared Var
 * store; a snippet that does not compile returns false.
 */
using robotManager.Helpful;
using wManager.Wow.Helpers;
using Xunit;

namespace Bot.Tests.wManager
{
    public class RunCodeExtensionTests
    {
        [Fact]
        public void AScriptRunsWithTheDefaultNamespacesOrItsOwn()
        {
            Assert.True(RunCodeExtension.RunCsharpScript("Var.SetVar(\"RunCodeScript\", \"script\");"));
            Assert.Equal("script", Var.GetVar<string>("RunCodeScript"));

            // Path resolves only because the custom namespace line adds System.IO.
            Assert.True(RunCodeExtension.RunCsharpScriptWithCustomNamespace("Var.SetVar(\"RunCodeScript\", Path.GetFileName(\"a/b\"));", "using System.IO;"));
            Assert.Equal("b", Var.GetVar<string>("RunCodeScript"));

            Assert.False(RunCodeExtension.RunCsharpScript("undefinedCall();"));
        }
    }
}
