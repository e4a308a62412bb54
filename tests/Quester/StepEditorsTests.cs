/*
 * Checks that easy quest profiles survive XML serialization, that the profile editor opens one and
 * hands each quest to its step editor, whose edits are then saved, and that a guide file which is
 * missing or empty offers no guide. The helpers reach the editor's private fields and event
 * handlers through reflection, so the tests drive the same controls a user would. Pump keeps the
 * Windows Forms message loop running so that work queued on this thread can fire during a wait.
 * The editor test first builds a game world with GameWorld.Start, so the player and an escort unit
 * are in place before the editor reads the target.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Quester.Profile;
using Quester.Profile.ProfilesCreator;
using Quester.Profile.ProfilesCreator.EasyQuestClassUserControl;
using Quester.Profile.Zygor;
using robotManager.Helpful;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.Quester
{
    /// <summary>
    /// Easy profiles: their XML, their steps edited in the profile editor by each step's editor, and
    /// the guide list that the guide converter makes them from.
    /// </summary>
    public class StepEditorsTests
    {
        /// <summary>
        /// Reads a private instance field by name. A misspelled or renamed field makes GetField
        /// return null, and the GetValue call on it then throws, so the test fails at once.
        /// </summary>
        private static T Field<T>(object control, string name)
        {
            return (T) control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        /// <summary>
        /// Invokes a private handler as if the control had raised the event, passing the control as
        /// sender and EventArgs.Empty. This fits handlers with the standard (object, EventArgs)
        /// signature.
        /// </summary>
        private static void Call(object control, string handler)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { control, EventArgs.Empty });
        }

        /// <summary>
        /// Runs the window's messages (the path recorder's timer ticks) until the condition holds.
        /// </summary>
        private static bool Pump(Func<bool> until, int milliseconds)
        {
            // SpinUntil returns false once the time runs out without the condition holding. A test
            // can therefore assert both that something happened in time and that it did not happen
            // within a window.
            return SpinWait.SpinUntil(() =>
            {
                // DoEvents processes pending window messages on this thread, so handlers queued on
                // the UI thread run while the test waits. The 50 ms sleep keeps the loop from
                // spinning hot.
                Application.DoEvents();
                Thread.Sleep(50);
                return until();
            }, milliseconds);
        }

        /// <summary>
        /// Selects the quest in the editor's list of easy quests, and gives the editor of its step.
        /// </summary>
        private static Control SelectQuest(ProfileEditor editor, int index)
        {
            // Choosing the list first makes ItemsBox show the easy quests, so the index below
            // picks among them.
            Field<ComboBox>(editor, "ListsBox").SelectedItem = "EasyQuests";
            Field<ListBox>(editor, "ItemsBox").SelectedIndex = index;
            var panel = Field<Panel>(editor, "StepEditorPanel");
            // An empty panel gives null, which is how a quest whose type has no step editor shows
            // up.
            return panel.Controls.Count > 0 ? panel.Controls[0] : null;
        }

        /// <summary>
        /// Each QuestClass must come back as its own concrete class, or the casts below throw, and
        /// GetQuestType must agree with the QuestType set on the quest.
        /// </summary>
        [Fact]
        public void AnEasyProfileKeepsItsQuestsStepsAndGiversThroughXml()
        {
            // A fixed temp file name, overwritten on each run.
            string file = Path.Combine(Path.GetTempPath(), "EasyProfile.xml");
            var profile = new EasyQuestProfile();
            var kill = new KillAndLootEasyQuestClass();
            kill.HotSpots.Add(new Vector3(10, 20, 30));
            kill.EntryTarget.Add(6);
            profile.EasyQuests.Add(new EasyQuest {Name = "Kobolds", NameClass = "Kobolds", QuestId = new List<int> {7}, QuestType = EasyQuestType.KillAndLoot, QuestClass = kill, ObjectiveCount1 = 10});
            var path = new FollowPathEasyQuestClass {IsLoop = true};
            path.Path.Add(new Vector3(1, 2, 3));
            profile.EasyQuests.Add(new EasyQuest {Name = "Walk", QuestType = EasyQuestType.FollowPath, QuestClass = path});
            profile.NpcQuest.Add(new NPCQuest(197, new Vector3(4, 5, 6), new List<int> {7}, new List<int> {7}, false, "Marshal"));
            profile.QuestsSorted.Add(new QuestsSorted {Action = QuestAction.PickUp, NameClass = "Kobolds"});
            Assert.True(XmlSerializer.Serialize(file, profile));
            // IsBetaProfile is never set here, so the false written for it is the profile's
            // default value.
            Assert.Contains("<IsBetaProfile>false</IsBetaProfile>", File.ReadAllText(file));

            var read = XmlSerializer.Deserialize<EasyQuestProfile>(file);
            var readKill = (KillAndLootEasyQuestClass) read.EasyQuests[0].QuestClass;
            Assert.Equal(EasyQuestType.KillAndLoot, readKill.GetQuestType());
            Assert.Equal(new Vector3(10, 20, 30), readKill.HotSpots.Single());
            Assert.Equal(new[] {6}, readKill.EntryTarget);
            Assert.Equal(10, read.EasyQuests[0].ObjectiveCount1);
            var readPath = (FollowPathEasyQuestClass) read.EasyQuests[1].QuestClass;
            Assert.Equal(EasyQuestType.FollowPath, readPath.GetQuestType());
            Assert.True(readPath.IsLoop);
            Assert.Equal(new Vector3(1, 2, 3), readPath.Path.Single());
            Assert.Equal(new[] {7}, read.NpcQuest.Single().PickUpQuests);
            Assert.Equal("Kobolds", read.QuestsSorted.Single().NameClass);
        }

        /// <summary>
        /// The player stands at (100,100,12) and the escort two yards east at (102,100,12). A quest
        /// added after the first one is switched to FollowPath, and its recorder is clicked on, off
        /// and on again. The test expects two points: (100,100,12) and (110,100,12).
        /// </summary>
        [Fact]
        public void AnEasyProfileOpensInTheProfileEditorWhereEachStepsEditorEditsItAndTheEditsAreSaved()
        {
            GameWorld.Start("<Me Name='Walker' X='100' Y='100' Z='12' /><Unit Entry='3100' Name='Escort' X='102' Y='100' Z='12' />".Replace('\'', '"'));
            string file = Path.Combine(Path.GetTempPath(), "EasySteps.xml");
            var profile = new EasyQuestProfile();
            profile.EasyQuests.Add(new EasyQuest {Name = "Follow", QuestType = EasyQuestType.FollowNpc, QuestClass = new FollowNpcEasyQuestClass()});
            profile.EasyQuests.Add(new EasyQuest {Name = "Code", QuestType = EasyQuestType.OverridePulseCSharpCode, QuestClass = new OverridePulseCSharpCodeEasyQuestClass()});
            profile.EasyQuests.Add(new EasyQuest {Name = "Kill", QuestType = EasyQuestType.KillAndLoot, QuestClass = new KillAndLootEasyQuestClass()});
            Assert.True(XmlSerializer.Serialize(file, profile));

            using (var editor = new ProfileEditor())
            {
                Assert.True(editor.LoadProfile(file));
                Assert.IsType<EasyQuestProfile>(editor.Profile);

                var followNpc = Assert.IsType<FollowNpcUserControl>(SelectQuest(editor, 0));
                Interact.InteractGameObject(ObjectManager.GetWoWUnitByEntry(3100).Single().GetBaseAddress);
                // Interacting with the unit is expected to make it the target; the wait gives the
                // world up to two seconds to report it.
                Assert.True(SpinWait.SpinUntil(() => ObjectManager.Target.IsValid, 2000));
                // Both find handlers read the current target, one for its entry and one for its
                // position. The saved file later shows them as NpcEntry 3100 and StartPosition
                // (102,100,12).
                Call(followNpc, "FollowFindNpcEntryClick");
                Call(followNpc, "FollowFindNpcClick");
                Field<CheckBox>(followNpc, "_followAssistCheckBox").Checked = false;
                Field<NumericUpDown>(followNpc, "_followDistance").Value = 6;

                // AddItem leaves the new quest selected. The saved order shows it inserted right
                // after the quest that was selected, at index 1, which pushes the code quest to
                // index 2 and the kill quest to 3.
                editor.AddItem();
                var quest = (EasyQuest) Field<ListBox>(editor, "ItemsBox").SelectedItem;
                // The QuestType row is found among the siblings of the grid's selected item, and
                // its value is set through the grid item's non-public SetValue. The editor then
                // reacts as to a user edit, putting a FollowPathEasyQuestClass on the quest and a
                // FollowPathUserControl in the panel.
                GridItem type = Field<PropertyGrid>(editor, "ItemGrid").SelectedGridItem.Parent.GridItems.Cast<GridItem>().Single(i => i.Label == "QuestType");
                type.GetType().GetMethod("SetValue", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(type, new object[] {EasyQuestType.FollowPath, null});
                var followPath = Assert.IsType<FollowPathUserControl>(Field<Panel>(editor, "StepEditorPanel").Controls[0]);
                // Keeping a reference to the Path list lets the waits below watch it grow without
                // reading the quest again.
                var recorded = ((FollowPathEasyQuestClass) quest.QuestClass).Path;
                Call(followPath, "tryToAddPositionToFollowPath");
                Call(followPath, "followPathRecordClick");
                // Exactly one point must appear, and no second one while the player stands still
                // at (100,100,12).
                Assert.True(Pump(() => recorded.Count == 1, 2000));
                Assert.False(Pump(() => recorded.Count > 1, 1200));
                // The second click stops recording, so the move to x=110 must leave the path at
                // one point.
                Call(followPath, "followPathRecordClick");
                ClickToMove.CGPlayer_C__ClickToMove(110, 100, 12, 0, ClickToMoveType.Move, 0.5f);
                // The 109.9 threshold accepts arrival at x=110 without needing an exact float.
                Assert.True(SpinWait.SpinUntil(() => ObjectManager.Me.Position.X > 109.9f, 5000));
                Assert.False(Pump(() => recorded.Count > 1, 1200));
                // A third click starts recording again, and the player's spot (110,100,12) becomes
                // the second point.
                Call(followPath, "followPathRecordClick");
                Assert.True(Pump(() => recorded.Count == 2, 2000));

                var code = Assert.IsType<OverridePulseCSharpCodeUserControl>(SelectQuest(editor, 2));
                Field<RichTextBox>(code, "_overridePulseCSharpRichTextBox").Text = "Logging.Write(\"pulse\");";

                // Index 3 is the kill quest, which has no step editor, so the panel is empty.
                // Leaving the path editor this way must stop it recording, since the move to x=130
                // that follows may not add a third point.
                Assert.Null(SelectQuest(editor, 3));
                ClickToMove.CGPlayer_C__ClickToMove(130, 100, 12, 0, ClickToMoveType.Move, 0.5f);
                Assert.True(Pump(() => ObjectManager.Me.Position.X > 129.9f, 5000));
                Assert.Equal(2, recorded.Count);
                // The checks below read the saved file, not the editor's objects, so they see only
                // what was written.
                Assert.True(editor.SaveProfile(file));
            }

            var saved = XmlSerializer.Deserialize<EasyQuestProfile>(file);
            var npc = (FollowNpcEasyQuestClass) saved.EasyQuests[0].QuestClass;
            Assert.Equal(3100, npc.NpcEntry);
            Assert.Equal(new Vector3(102, 100, 12), npc.StartPosition);
            Assert.False(npc.Assist);
            Assert.Equal(6f, npc.FollowDistance);
            Assert.Equal(new[] {new Vector3(100, 100, 12), new Vector3(110, 100, 12)}, ((FollowPathEasyQuestClass) saved.EasyQuests[1].QuestClass).Path);
            Assert.Equal("Logging.Write(\"pulse\");", ((OverridePulseCSharpCodeEasyQuestClass) saved.EasyQuests[2].QuestClass).Code);
        }

        /// <summary>
        /// A path that does not exist and an empty string both give an invalid guide file. Looking
        /// up a zone in either gives an invalid guide object, not null or an exception.
        /// </summary>
        [Fact]
        public void AGuideFileThatIsMissingOrEmptyHasNoGuideToSelect()
        {
            foreach (var guides in new[] {new ZygorGuideFile(Path.Combine(Path.GetTempPath(), "NoSuchGuide.lua")), new ZygorGuideFile("", true)})
            {
                Assert.False(guides.IsValid);
                Assert.False(guides.FindGuide("Elwynn Forest").IsValid);
            }
        }
    }
}
