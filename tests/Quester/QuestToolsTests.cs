/*
 * Exercises the quester's tool windows without showing them, by calling their handlers and reading
 * their private controls through Field. It covers listing the quest classes in the .cs scripts of
 * the Quests folder, and loading and running such a script against a quest giver and a herb object
 * in an attached world. It also covers adding a step and a blackspot in ProfileEditor and saving
 * them, and running Lua and C# through DevelopmentTools. Script is the one source shared by the
 * listing and run tests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quester.Profile;
using Quester.Profile.ProfilesCreator;
using QuestScripts;
using robotManager.Helpful;
using wManager.Wow.Class;
using wManager.Wow.Helpers;
using Xunit;

namespace Bot.Tests.Quester
{
    /// <summary>
    /// The quest tools window, driven through its handlers, the quest scripts it lists, a quest
    /// script run against the stand-in's quest giver, and the windows it opens.
    /// </summary>
    public class QuestToolsTests
    {
        /// <summary>
        /// Herbs declares quest 101 and step 2, and its Pulse succeeds only when an object of entry
        /// 1617 exists and the move-and-interact task succeeds; Boars is an empty QuestClass.
        /// </summary>
        private const string Script = @"using System.Collections.Generic;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Class;
using wManager.Wow.ObjectManager;

namespace MyQuests
{
    public class Herbs : QuestClass
    {
        public Herbs()
        {
            QuestId = new List<int> { 101 };
            Step = new List<int> { 2 };
        }

        public override bool Pulse()
        {
            WoWGameObject herb = ObjectManager.GetNearestWoWGameObject(ObjectManager.GetWoWGameObjectByEntry(new List<int> { 1617 }));
            return herb.IsValid && GoToTask.ToPositionAndIntecractWithGameObject(herb.Position, herb.Entry);
        }
    }

    public class Boars : QuestClass
    {
    }
}";

        /// <summary>
        /// Reads a non-public instance field by name; an unknown name makes GetField return null
        /// and the call throw, so renaming a control breaks these tests.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T) form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void TheQuestKeysButtonListsTheQuestClassesOfTheScriptsInTheQuestsFolder()
        {
            string folder = Path.Combine(Application.StartupPath, "Quests");
            // The folder is emptied first so only the two files written here are scanned.
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(Path.Combine(folder, "Herbs.cs"), Script);
            // A non-.cs file, which the expected output shows is ignored.
            System.IO.File.WriteAllText(Path.Combine(folder, "Notes.txt"), "not a script");
            using (var tools = new QuestTools())
            {
                // ShowQuestKeys is private and takes the usual sender and EventArgs, so it is
                // invoked by reflection as if its button were clicked.
                typeof(QuestTools).GetMethod("ShowQuestKeys", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tools, new object[] {tools, System.EventArgs.Empty});
                // Class names come out fully qualified, in source order, each followed by CRLF;
                // Boars is listed even though it is empty.
                Assert.Equal("MyQuests.Herbs\r\nMyQuests.Boars\r\n", Field<TextBox>(tools, "OutputBox").Text);
            }
        }

        [Fact]
        public void AQuestScriptPicksUpPulsesAndTurnsInItsQuest()
        {
            // The second argument adds Latency="0" to the World element. The quest needs two uses
            // of Silverleaf, which lies 10 away on Y, and the unit at 10 on X both gives and ends
            // it.
            GameWorld.Start(@"<Me Name='Quester' X='0' Y='0' Z='0' /><Unit Entry='3158' Name='Duokna' X='10' Y='0' Z='0' />
<GameObject Entry='1617' Name='Silverleaf' X='0' Y='10' Z='0' Type='3' />
<Quest Id='101' Name='Herbs' Giver='3158' Ender='3158'><Objective Entry='1617' Name='Silverleaf used' Count='2' /></Quest>".Replace('\'', '"'), "Latency=\"0\"");
            string file = Path.Combine(Path.GetTempPath(), "HerbsQuest.cs");
            System.IO.File.WriteAllText(file, Script);
            QuestClass quest = QuestScriptLoader.LoadQuests(file)["MyQuests.Herbs"];
            // The quest context names entry 3158 at (10, 0, 0) as giver and ender of quest 101,
            // matching the world.
            Quest.QuesterCurrentContext.NPCList = new List<NPCQuest> {new NPCQuest(3158, new Vector3(10, 0, 0), new List<int> {101}, new List<int> {101})};

            // The first pulse picks the quest up without completing it, since no Silverleaf has
            // been used yet.
            Assert.True(quest.PulseAllInOne());
            Assert.True(quest.HasQuest());
            Assert.False(quest.IsComplete());
            // Pulses until PulseAllInOne returns false or ten calls are made; the two herb uses
            // and the turn-in must fit within those ten.
            for (int i = 0; i < 10 && quest.PulseAllInOne(); i++)
            {
            }
            // Once turned in, the quest is recorded as completed and no longer held.
            Assert.True(Quest.GetQuestCompleted(101));
            Assert.False(quest.HasQuest());
        }

        [Fact]
        public void TheProfileEditorAddsAStepAfterTheSelectedOneAndSavesTheProfile()
        {
            string file = Path.Combine(Path.GetTempPath(), "QuesterProfile.xml");
            var profile = new QuesterProfile();
            profile.QuestsSorted.Add(new QuestsSorted {Action = QuestAction.PickUp, NameClass = "Herbs"});
            profile.QuestsSorted.Add(new QuestsSorted {Action = QuestAction.TurnIn, NameClass = "Herbs"});
            Assert.True(XmlSerializer.Serialize(file, profile));
            using (var editor = new ProfileEditor())
            {
                Assert.True(editor.LoadProfile(file));
                // The editor offers its four editable collections in this order.
                Assert.Equal(new object[] {"QuestsSorted", "NpcQuest", "Npc", "Blackspots"}, Field<ComboBox>(editor, "ListsBox").Items.Cast<object>());
                // Selecting the first step makes AddItem insert the new one right after it, at
                // index 1, and select it.
                Field<ListBox>(editor, "ItemsBox").SelectedIndex = 0;
                editor.AddItem();
                var step = (QuestsSorted) Field<ListBox>(editor, "ItemsBox").SelectedItem;
                // The selected item is the profile's own list entry, so this change is what the
                // save writes as Pulse.
                step.Action = QuestAction.Pulse;
                // Switching the combo to Blackspots makes the next AddItem add to the blackspot
                // list.
                Field<ComboBox>(editor, "ListsBox").SelectedItem = "Blackspots";
                editor.AddItem();
                ((Blackspot) Field<ListBox>(editor, "ItemsBox").SelectedItem).Radius = 15;
                Assert.True(editor.SaveProfile(file));
            }
            var saved = XmlSerializer.Deserialize<QuesterProfile>(file);
            // PickUp, then the inserted Pulse, then TurnIn, which moved down one place.
            Assert.Equal(new[] {QuestAction.PickUp, QuestAction.Pulse, QuestAction.TurnIn}, saved.QuestsSorted.Select(s => s.Action).ToArray());
            Assert.Equal(15, saved.Blackspots.Single().Radius);
        }

        [Fact]
        public void TheDevelopmentToolsRunLuaInTheGameAndShowCompileErrors()
        {
            GameWorld.Start("<Me Name=\"Coder\" />");
            // The Lua return value comes back as a string, here the realm name that GameWorld puts
            // on the World element.
            Assert.Equal("Test Realm", DevelopmentTools.Run(RunCode.CodeType.Lua, "return GetRealmName()"));
            // C# that compiles returns an empty string, while text that fails to compile returns a
            // non-empty one.
            Assert.Equal("", DevelopmentTools.Run(RunCode.CodeType.CSharp, "Logging.Write(\"tried\");"));
            Assert.NotEqual("", DevelopmentTools.Run(RunCode.CodeType.CSharp, "this is not C#"));
        }
    }
}
