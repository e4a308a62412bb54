/*
 * Drives the Party product through BotLauncher in worlds with a follower and other players,
 * checking that it follows and mounts with its target, respects the follow distance and a named
 * target, and keeps its settings per character. The PartyProduct alias reaches the Party
 * assembly's types through the PartyProduct:: qualifier. Each test that starts the bot stops it in
 * finally, so a failed assertion does not leave it running into the next test.
 */
extern alias PartyProduct;

using System.Threading;
using PartyProduct::BotControl;
using PartyProduct::Party.Bot;
using robotManager.Helpful;
using wManager;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.PartyBot
{
    public class PartyTests
    {
        /// <summary>
        /// Loads this character's Party settings, then overwrites the three values the tests depend
        /// on, so whatever was saved earlier cannot change the outcome; an empty followName leaves
        /// the party leader as the target in the first test.
        /// </summary>
        private static void Load(float followDistance, string followName)
        {
            PartySetting.Load();
            PartySetting.CurrentSetting.HealBot = false;
            PartySetting.CurrentSetting.FollowDistance = followDistance;
            PartySetting.CurrentSetting.FollowName = followName;
        }

        [Fact]
        public void TheBotFollowsTheLeaderAndMountsAndDismountsWithIt()
        {
            // The leader starts 6 away, past the follow distance of 5, and walks mounted from 6 to
            // 60 and then on foot to 80, so the follower should mount, then dismount and end
            // within 5 of (80, 0, 0).
            GameWorld.Start(@"
<Me Name='Follower' X='0' Y='0' Z='0'><Spell Id='458' Name='Brown Horse' CastTimeMs='200' Mount='true' /></Me>
<Player Name='Leader' X='6' Y='0' Z='0' PartyLeader='true' InParty='true'>
  <Waypoint X='6' Y='0' Z='0' Mounted='true' />
  <Waypoint X='60' Y='0' Z='0' Mounted='true' />
  <Waypoint X='80' Y='0' Z='0' />
</Player>".Replace('\'', '"'));
            // Matches the name of the mount spell the world gives the follower.
            wManagerSetting.CurrentSetting.GroundMountName = "Brown Horse";
            Load(5, "");
            try
            {
                Assert.True(BotLauncher.StartBot());
                Assert.True(SpinWait.SpinUntil(() => ObjectManager.Me.IsMounted, 5000));
                Assert.True(SpinWait.SpinUntil(() => !ObjectManager.Me.IsMounted && ObjectManager.Me.Position.DistanceTo(new Vector3(80, 0, 0)) <= 5, 10000));
            }
            finally
            {
                BotLauncher.StopBot();
            }
        }

        [Fact]
        public void TheBotFollowsThePlayerNamedOverTheLeaderBeyondTheFollowDistanceUntilStopped()
        {
            // The leader is 30 away and Scout 8 away; with a follow distance of 10 the named Scout
            // is already in range, so the follower should stay put and must not be drawn toward
            // the farther leader.
            GameWorld.Start(@"
<Me Name='Follower' X='0' Y='0' Z='0' />
<Player Name='Leader' X='-30' Y='0' Z='0' PartyLeader='true' InParty='true' />
<Player Name='Scout' X='8' Y='0' Z='0' />".Replace('\'', '"'));
            // The name is given in lower case while the world's player is Scout, so the match is
            // expected to ignore case.
            Load(10, "scout");
            var start = new Vector3(0, 0, 0);
            try
            {
                Assert.True(BotLauncher.StartBot());
                Thread.Sleep(1000);
                Assert.Equal(start, ObjectManager.Me.Position);

                BotLauncher.StopBot();
                // Lowering the distance to 3 while stopped puts Scout, at 8, out of range; the
                // sleep checks that a stopped bot does not react to the change.
                PartySetting.CurrentSetting.FollowDistance = 3;
                Thread.Sleep(700);
                Assert.Equal(start, ObjectManager.Me.Position);

                Assert.True(BotLauncher.StartBot());
                // After the restart the new distance takes effect and the follower closes to
                // within 3 of Scout.
                Assert.True(SpinWait.SpinUntil(() => ObjectManager.Me.Position.DistanceTo(new Vector3(8, 0, 0)) <= 3, 5000));
            }
            finally
            {
                BotLauncher.StopBot();
            }
        }

        [Fact]
        public void SettingsSaveAndLoadPerCharacter()
        {
            GameWorld.Start("<Me Name=\"Healer\" />");
            PartySetting.Load();
            PartySetting.CurrentSetting.HealBot = true;
            PartySetting.CurrentSetting.FollowDistance = 12;
            PartySetting.CurrentSetting.FollowName = "Tank";
            Assert.True(PartySetting.CurrentSetting.Save());

            // Rogue has never saved, so Load returns false and the defaults show, HealBot false
            // and FollowDistance 0; switching back to Healer then reloads Healer's own file.
            GameWorld.Start("<Me Name=\"Rogue\" />");
            Assert.False(PartySetting.Load());
            Assert.False(PartySetting.CurrentSetting.HealBot);
            Assert.Equal(0, PartySetting.CurrentSetting.FollowDistance);

            GameWorld.Start("<Me Name=\"Healer\" />");
            Assert.True(PartySetting.Load());
            Assert.True(PartySetting.CurrentSetting.HealBot);
            Assert.Equal(12, PartySetting.CurrentSetting.FollowDistance);
            Assert.Equal("Tank", PartySetting.CurrentSetting.FollowName);
        }
    }
}
