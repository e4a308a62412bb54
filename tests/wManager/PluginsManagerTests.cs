/*
 * Loads the plugins through PluginsManager against a world with two lootable corpses, 4 and 30
 * yards from the player, and watches plugin events. The combat looter must loot the near corpse,
 * leave the far one, and have its dll reported when disposed. When a load handler cancels, nothing
 * loots and nothing is disposed. Handlers are removed in finally blocks, because PluginEvents are
 * static events that outlive the test.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using robotManager.Events;
using wManager.Events;
using wManager.Plugin;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.wManager
{
    public class PluginsManagerTests
    {
        private const string Corpses = @"<Me Name='Hero' />
<Unit Entry='1' Name='Near Boar' X='4' Health='0' Lootable='true' />
<Unit Entry='2' Name='Far Boar' X='30' Health='0' Lootable='true' />";

        private static bool IsLootable(int entry)
        {
            return ObjectManager.GetWoWUnitByEntry(entry).Single().IsLootable;
        }

        [Fact]
        public void TheCombatLooterFromPluginsLootsTheCorpseInRange()
        {
            GameWorld.Start(Corpses.Replace('\'', '"'));
            var disposed = new List<string>();
            StringHandler onDispose = path => disposed.Add(path);
            PluginEvents.OnDisposePlugin += onDispose;
            try
            {
                PluginsManager.LoadAllPlugins();
                Assert.True(SpinWait.SpinUntil(() => !IsLootable(1), 5000));
                // The far boar at 30 yards stays lootable, so the looting is limited by range.
                Assert.True(IsLootable(2));
                PluginsManager.DisposeAllPlugins();
                Assert.Contains(disposed, path => path.EndsWith("CombatLooter.dll"));
            }
            finally
            {
                PluginEvents.OnDisposePlugin -= onDispose;
                // Disposing again in finally keeps the looter from running on if an assertion
                // failed.
                PluginsManager.DisposeAllPlugins();
            }
        }

        [Fact]
        public void APluginWhoseLoadIsCancelledIsNotLoaded()
        {
            GameWorld.Start(Corpses.Replace('\'', '"'));
            var disposed = new List<string>();
            StringCancelableHandler cancel = (path, e) => e.Cancel = true;
            StringHandler onDispose = path => disposed.Add(path);
            PluginEvents.OnLoadPlugin += cancel;
            PluginEvents.OnDisposePlugin += onDispose;
            try
            {
                PluginsManager.LoadAllPlugins();
                // The half-second wait gives a plugin time to loot before the near corpse is
                // checked, so an untouched corpse means no plugin ran.
                Thread.Sleep(500);
                Assert.True(IsLootable(1));
                PluginsManager.DisposeAllPlugins();
                Assert.Empty(disposed);
            }
            finally
            {
                PluginEvents.OnLoadPlugin -= cancel;
                PluginEvents.OnDisposePlugin -= onDispose;
            }
        }
    }
}
