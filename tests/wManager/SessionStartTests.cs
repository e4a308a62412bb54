/*
 * Checks two setup steps of a session. The first is game variables saved by ConfigWow and put back
 * by ResetConfigWow. The second is the blacklist file read into the session's guid, entry and zone
 * blacklists. Each test starts a fresh world and writes the file before
 * AddBlackListToWRobotSession reads it.
 */
using System.Collections.Generic;
using robotManager.Helpful;
using wManager;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using Xunit;

namespace Bot.Tests.wManager
{
    public class SessionStartTests
    {
        [Fact]
        public void TheGameConfigIsAppliedAndRestored()
        {
            // The variables' names are hidden strings: the code asks for the name "".
            GameWorld.Start("<Me Name='Hero' /><CVar Name='' Value='1' />".Replace('\'', '"'));

            ConfigWowForThisBot.ConfigWow();
            // This change after ConfigWow is what ResetConfigWow has to undo, taking the value
            // back to the 1 the world started with.
            CVar.SetCVar("", 0);
            ConfigWowForThisBot.ResetConfigWow();

            Assert.Equal(1, CVar.GetCVar(""));
        }

        [Fact]
        public void TheBlacklistFileReachesTheSessionBlacklist()
        {
            GameWorld.Start("<Me Name='Hero' />".Replace('\'', '"'));
            // With this setting on, the training dummy entries join the blacklist whatever the
            // file holds.
            wManagerSetting.CurrentSetting.BlackListTrainingDummy = true;
            var file = new BlackListSerializable {BlackGuids = new List<ulong> {0xF130001234}};
            file.BlackNpcTypes.Add(new BlackListSerializable.BlackNpcType {EntryId = 500});
            var npc = new BlackListSerializable.BlackNpc();
            // The first call sets the guid, and its result is not checked.
            npc.ToStringGuidFormat(0xF130005678);
            Assert.False(npc.ToStringGuidFormat(0xF130005678)); // the same guid again: kept
            file.BlackNpcs.Add(npc);
            file.Blackspots.Add(new BlackListSerializable.Blackspot {X = 50, Y = 50, Radius = 10, Continent = ContinentId.Azeroth});
            file.Blackspots.Add(new BlackListSerializable.Blackspot {X = 90, Y = 90, Radius = 10, Continent = ContinentId.Kalimdor});
            Assert.True(BlackListSerializable.Save(file));

            BlackListSerializable.AddBlackListToWRobotSession();

            Assert.True(wManagerSetting.IsBlackListed(0xF130001234));
            Assert.True(wManagerSetting.IsBlackListed(0xF130005678));
            Assert.True(wManagerSetting.IsBlackListedNpcEntry(500));
            Assert.True(wManagerSetting.IsBlackListedNpcEntry(44548)); // a training dummy
            // X 52 is 2 from the Azeroth spot's center at 50, inside its radius of 10.
            Assert.True(wManagerSetting.IsBlackListedZone(new Vector3(52, 50, 0)));
            // The Kalimdor spot is left out even at its own center while the Azeroth spot applies,
            // and that one spot is the single danger area.
            Assert.False(wManagerSetting.IsBlackListedZone(new Vector3(90, 90, 0)));
            Assert.Single(PathFinder.DangerAreas);
        }

        [Fact]
        public void ABrokenBlacklistFileStillBlacklistsTheTrainingDummies()
        {
            GameWorld.Start("<Me Name='Hero' />".Replace('\'', '"'));
            wManagerSetting.CurrentSetting.BlackListTrainingDummy = true;
            // The file stops partway through an element, so it does not parse; the dummies still
            // come from the setting.
            Others.WriteFile(BlackListSerializable.FilePath, "<BlackListSerializable><Blackspots>");

            BlackListSerializable.AddBlackListToWRobotSession();

            Assert.True(wManagerSetting.IsBlackListedNpcEntry(44548));
        }
    }
}
