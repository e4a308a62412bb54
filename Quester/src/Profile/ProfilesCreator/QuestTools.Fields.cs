using System;
using System.Windows.Forms;
using wManager.Wow.ObjectManager;

namespace Quester.Profile.ProfilesCreator
{
    /// <summary>
    /// The quest tools window: its controls (laid out by BuildControls), the distance functions it
    /// sorts by, the web look-ups it makes, and the quest blocks it writes for an HB profile.
    /// </summary>
    public partial class QuestTools : Form
    {
        private TextBox OutputBox;
        private TextBox GameObjectNameBox;
        private TextBox QuestIdBox;
        private TextBox NpcIdBox;
        private TextBox FilterTextBox;
        private Button TargetPositionButton;
        private Button GameObjectsButton;
        private Button QuestButton;
        private Button NpcButton;
        private Button MyPositionButton;
        private Button UnitsButton;
        private Button ProfileEditorButton;
        private Button GenerateButton;
        private Button LogQuestsButton;
        private Button DevelopmentToolsButton;
        private Button GuideLinkButton;
        private Button ForumLinkButton;
        private Button QuestScriptsButton;
        private Button ConvertHbProfileButton;
        private Label StatusLabel;

        private Func<WoWGameObject, float> GameObjectDistance;
        private Func<WoWUnit, float> UnitDistance;
        private readonly QuestWebHelper WebHelper = new QuestWebHelper();

        public QuestTools()
        {
            BuildControls();
        }

        /// <summary>
        /// Starts the profile that GenerateProfile builds with the given text; what it sets in the
        /// profile is not in this repository, so it sets nothing.
        /// </summary>
        private void InitProfile(QuesterProfile profile, string text)
        {
        }

        /// <summary>
        /// The quest-class block of an HB quest: the quest template filled with its name, id, kind
        /// and the counts of its first four objectives.
        /// </summary>
        private string FormatQuest(Quester.Profile.HB.Quest quest, string kind)
        {
            int[] counts = new int[4];
            for (int i = 0; quest.Objectives != null && i < quest.Objectives.Count && i < 4; i++)
                counts[i] = quest.Objectives[i].KillCount + quest.Objectives[i].CollectCount;
            return StringTable.PathSettings.Get(17918)
                .Replace(StringTable.PathSettings.Get(18554), CleanName(quest.Name, false))
                .Replace(StringTable.PathSettings.Get(18580), quest.Id.ToString())
                .Replace(StringTable.PathSettings.Get(18602), kind)
                .Replace(StringTable.PathSettings.Get(18618), StringTable.PathSettings.Get(5138) + quest.Name + StringTable.PathSettings.Get(5138))
                .Replace(StringTable.PathSettings.Get(18654), counts[0].ToString())
                .Replace(StringTable.PathSettings.Get(18670), counts[1].ToString())
                .Replace(StringTable.PathSettings.Get(18686), counts[2].ToString())
                .Replace(StringTable.PathSettings.Get(18702), counts[3].ToString())
                .Replace(StringTable.PathSettings.Get(18718), "");
        }

        /// <summary>
        /// An HB step's condition as the condition of an If or While step: the same C# expression,
        /// "" when there is none.
        /// </summary>
        private string EditCondition(string condition)
        {
            return condition ?? "";
        }
    }
}
