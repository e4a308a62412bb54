/*
 * Drives the quest helper through whole quests in small worlds that GameWorld.Start builds from
 * XML, with latency set to zero. Each test either talks to a giver through its gossip window or
 * lets a quest step class pulse on its own, then checks the quest log, objective progress and the
 * completed set. The step classes are set up only through the list fields their constructors fill.
 * The blacklist is cleared around the tests that touch it, because it outlives one world and a new
 * world reuses guids.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using robotManager.Helpful;
using wManager;
using wManager.Events;
using wManager.Wow.Class;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.wManager
{
    /// <summary>
    /// The quest helper against the stand-in's quest givers: the gossip window of the unit talked
    /// to, taking a quest, the quest log, its objectives, handing it in.
    /// </summary>
    public class QuestTests
    {
        /// <summary>
        /// Single throws unless the world holds exactly one unit of that entry, so a test fails
        /// early when its giver is missing or doubled.
        /// </summary>
        private static void Talk(int entry)
        {
            Interact.InteractGameObject(ObjectManager.GetWoWUnitByEntry(entry).Single().GetBaseAddress);
        }

        [Fact]
        public void AQuestIsTakenAtItsGiverDoneAndHandedIn()
        {
            // The apostrophes keep the XML readable inside a verbatim string and become double
            // quotes before parsing; TimeLimit 600 gives the quest the timer checked below.
            GameWorld.Start(@"<Me Name='Quester' /><Unit Entry='3158' Name='Duokna' X='3' Y='0' Z='0' />
<GameObject Entry='1617' Name='Silverleaf' X='0' Y='3' Z='0' Type='3' />
<Quest Id='101' Name='Herbs' Giver='3158' Ender='3158' TimeLimit='600'><Objective Entry='1617' Name='Silverleaf used' Count='2' /></Quest>".Replace('\'', '"'), "Latency=\"0\"");
            Talk(3158);
            Assert.Equal(1, Quest.GetNumGossipAvailableQuests());
            Assert.Equal(0, Quest.GetNumGossipActiveQuests());
            Quest.SelectGossipAvailableQuest(1);
            Quest.AcceptQuest();
            Quest.CloseQuestWindow();

            var quest = Quest.GetLogQuestId().Single();
            Assert.Equal(101, quest.ID);
            // The required counts come in four slots, one per objective; only the first objective
            // exists here, and it needs 2 uses.
            Assert.Equal(new[] {2, 0, 0, 0}, quest.ObjectiveRequiredCounts);
            // The timer starts from the 600 limit, and the range leaves room for the seconds that
            // pass between accepting the quest and reading it.
            Assert.InRange(quest.Time, 590, 600);
            Assert.False(Quest.IsObjectiveComplete(1, 101));

            var herb = ObjectManager.GetWoWGameObjectByName("Silverleaf").Single();
            // Each use of the herb counts one toward the objective's Count of 2, so the second use
            // completes objective 1.
            Interact.InteractGameObject(herb.GetBaseAddress);
            Interact.InteractGameObject(herb.GetBaseAddress);
            Assert.True(Quest.IsObjectiveComplete(1, 101));
            // Completing the objective alone does not mark the quest completed; that takes the
            // hand-in below.
            Assert.False(Quest.GetQuestCompleted(101));

            Talk(3158);
            // Once the quest is in the log, the same giver lists it as active and no longer as
            // available.
            Assert.Equal(0, Quest.GetNumGossipAvailableQuests());
            Assert.Equal(1, Quest.GetNumGossipActiveQuests());
            Quest.SelectGossipActiveQuest(1);
            Quest.CompleteQuest(1);
            Assert.Empty(Quest.GetLogQuestId());
            // The list form holds with 5, a quest this world never had, beside the completed 101.
            Assert.True(Quest.GetQuestCompleted(new List<int> {5, 101}));
        }

        private class UseHerbs : QuestInteractWithClass
        {
            public UseHerbs()
            {
                QuestId = new List<int> {101};
                Step = new List<int> {2};
                EntryIdTarget = new List<int> {1617};
            }
        }

        [Fact]
        public void AnInteractWithStepUsesEachObjectOfItsEntryOnceUntilTheQuestIsDone()
        {
            GameWorld.Start(@"<Me Name='Quester' /><Unit Entry='3158' Name='Duokna' X='10' Y='0' Z='0' />
<GameObject Entry='1617' Name='Silverleaf' X='0' Y='10' Z='0' Type='3' /><GameObject Entry='1617' Name='Silverleaf' X='0' Y='-10' Z='0' Type='3' />
<Quest Id='101' Name='Herbs' Giver='3158' Ender='3158'><Objective Entry='1617' Name='Silverleaf used' Count='2' /></Quest>".Replace('\'', '"'), "Latency=\"0\"");
            // Tells the step where the giver stands, at the unit's X of 10, so it can reach it for
            // quest 101.
            Quest.QuesterCurrentContext.NPCList = new List<NPCQuest> {new NPCQuest(3158, new Vector3(10, 0, 0), new List<int> {101}, new List<int> {101})};
            var quest = new UseHerbs();
            // Pulses until a pulse returns false, capped at ten, so a step that never finishes
            // fails the assert instead of hanging.
            for (int i = 0; i < 10 && quest.PulseAllInOne(); i++)
            {
            }
            // It sits before the assert, so a failing assert cannot skip it.
            wManagerSetting.ClearBlacklist(); // the next world's objects take the same guids
            Assert.True(Quest.GetQuestCompleted(101));
        }

        private class SayHello : QuestGrinderGathererClass
        {
            public SayHello()
            {
                QuestId = new List<int> {102};
                // Slot 0 is null and slot 1 holds entry 3158 with Index -1, a target tied to no
                // objective.
                EntryGrinderTarget = new List<EntryIndexQuest> {null, new EntryIndexQuest {Entry = 3158, Index = -1}};
            }
        }

        [Fact]
        public void TurnInFailsWithoutItsEnderAndTargetsOfNoObjectiveLeaveTheQuestComplete()
        {
            // Quest 102 starts in the log and has no objectives, and the world holds no unit 3158.
            GameWorld.Start("<Me Name='Quester' /><Quest Id='102' Name='Say Hello' Giver='3158' Ender='3158' InLog='true' />".Replace('\'', '"'), "Latency=\"0\"");
            Quest.QuesterCurrentContext.NPCList = new List<NPCQuest> {new NPCQuest(3158, new Vector3(0, 0, 0), new List<int>(), new List<int> {102})};
            var quest = new SayHello();

            Assert.False(quest.TurnIn()); // its ender is not there
            // The Index -1 target does not hold the quest back: with no objectives, it stays
            // complete.
            Assert.True(quest.IsComplete());
        }

        private class WaterTheGuard : QuestUseItemOnClass
        {
            public WaterTheGuard() { EntryIdTarget = new List<int> {500}; }
        }

        private class BlessTheGuard : QuestUseScriptOnClass
        {
            public BlessTheGuard() { EntryIdTarget = new List<int> {500}; }
        }

        private class TalkToTheGuard : QuestInteractWithClass
        {
            public TalkToTheGuard() { EntryIdTarget = new List<int> {500}; }
        }

        [Fact]
        public void AStepTurnsFromAnObjectInABlacklistedZoneToTheUnitOfItsEntryAndBlacklistsIt()
        {
            foreach (QuestClass step in new QuestClass[] {new WaterTheGuard(), new BlessTheGuard(), new TalkToTheGuard()})
            {
                // The well, an object of entry 500, stands at Y 3; the guard, a unit of the same
                // entry, stands at X 2, outside the blackspot added below.
                GameWorld.Start(@"<Me Name='Quester' /><Unit Entry='500' Name='Guard' X='2' Y='0' Z='0' />
<GameObject Entry='500' Name='Well' X='0' Y='3' Z='0' />".Replace('\'', '"'), "Latency=\"0\"");
                wManagerSetting.ClearBlacklist(); // the session's blacklist may hold entry 500
                // Radius 1 around Y 3 covers only the well, so the step has to leave it and turn
                // to the guard.
                wManagerSetting.AddBlackListZone(new BlackListSerializable.Blackspot {Y = 3, Radius = 1});
                try
                {
                    step.Pulse();
                    Assert.True(wManagerSetting.IsBlackListed(ObjectManager.GetWoWUnitByEntry(500).Single().Guid));
                }
                finally
                {
                    // Cleared in finally so the zone and the guard's guid do not reach the next
                    // step kind or test.
                    wManagerSetting.ClearBlacklist();
                }
            }
        }

        [Fact]
        public void APlugInThatCancelsTheRewardChoiceKeepsTheQuestInTheLog()
        {
            GameWorld.Start(@"<Me Name='Quester' /><Unit Entry='3158' Name='Duokna' X='3' Y='0' Z='0' />
<Quest Id='102' Name='Say Hello' Giver='3158' Ender='3158' InLog='true' />".Replace('\'', '"'), "Latency=\"0\"");
            // Setting Cancel in the reward choice handler is what stops the hand-in.
            OthersEvents.OnSelectQuestRewardItemCancelableHandler cancel = (CancelEventArgs e) => e.Cancel = true;
            OthersEvents.OnSelectQuestRewardItem += cancel;
            try
            {
                Talk(3158);
                Quest.SelectGossipActiveQuest(1);
                Quest.CompleteQuest(1);
                Assert.Equal(102, Quest.GetLogQuestId().Single().ID);
            }
            finally
            {
                OthersEvents.OnSelectQuestRewardItem -= cancel;
            }
            // With the handler gone, the same call hands the quest in without talking to the giver
            // again.
            Quest.CompleteQuest(1);
            Assert.True(Quest.GetQuestCompleted(102));
        }
    }
}
