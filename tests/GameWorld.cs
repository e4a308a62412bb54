using System;
using System.IO;
using System.Threading;
using wManager.Wow.Memory;
using wManager.Wow.ObjectManager;

namespace Bot.Tests
{
    /// <summary>
    /// Starts the game stand-in on a world of the test's own and attaches to it as the program
    /// does: WowMemory attached, the Pulsator refreshing the objects.
    /// </summary>
    public static class GameWorld
    {
        private static int _nextProcessId = 5000;
        private static readonly object _lock = new object();

        public static void Start(string worldBody, string worldAttributes = "")
        {
            lock (_lock)
            {
                int processId = Interlocked.Increment(ref _nextProcessId);
                string path = Path.Combine(Path.GetTempPath(), "world-" + processId + ".xml");
                System.IO.File.WriteAllText(path, "<World ProcessId=\"" + processId + "\" Realm=\"Test Realm\" " + worldAttributes + ">" + worldBody + "</World>");
                Environment.SetEnvironmentVariable("GAME_WORLD", path);
                if (!WowMemory.Attach(processId))
                    throw new InvalidOperationException("stand-in game not opened");
                Pulsator.Initialize();
                // Each world is another character, with the default settings.
                global::wManager.wManagerSetting.CurrentSetting = new global::wManager.wManagerSetting();
                SpinWait.SpinUntil(() => ObjectManager.Me.IsValid, 5000);
            }
        }
    }
}
