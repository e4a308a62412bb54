/*
 * Edits a quest profile held as a plain object, either a QuesterProfile or an EasyQuestProfile.
 * Its lists are found by reflection: every public property whose type implements IList becomes a
 * name in ListsBox. Picking a name fills ItemsBox, and picking an item puts it in the property
 * grid and, for an easy quest, a step editor below. When QuestType is changed in the grid,
 * QuestClass is replaced by a new instance of the matching step class.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quester.Profile.ProfilesCreator.EasyQuestClassUserControl;
using robotManager.Helpful;

namespace Quester.Profile.ProfilesCreator
{
    /// <summary>
    /// The quest profile editor: opens a profile (an easy profile when it says IsBetaProfile false),
    /// shows the items of each of its lists (steps, quests, quest givers, NPCs, blackspots), edits
    /// the selected one in a property grid, adds and removes items, and saves the profile.
    /// StepEditorPanel is where the selected easy quest's step editor goes.
    /// </summary>
    public class ProfileEditor : Form
    {
        /// <summary>
        /// Starts as an empty profile so ShowProfile in the constructor has lists to show.
        /// </summary>
        public object Profile = new QuesterProfile();
        private readonly ComboBox ListsBox = new ComboBox {Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList};
        private readonly ListBox ItemsBox = new ListBox {Dock = DockStyle.Fill};
        private readonly PropertyGrid ItemGrid = new PropertyGrid {Dock = DockStyle.Fill, ToolbarVisible = false};
        private readonly Panel StepEditorPanel = new Panel {Dock = DockStyle.Bottom, Height = 220};

        public ProfileEditor()
        {
            Text = "Profile editor";
            ClientSize = new Size(800, 560);
            var buttons = new FlowLayoutPanel {Dock = DockStyle.Top, Height = 32};
            // Each button carries its handler in Tag, and one click handler calls it; the Action
            // cast picks the parameterless SaveProfile, not SaveProfile(string).
            foreach (var button in new[]
                     {
                         new Button {Text = "Open", Tag = (Action) OpenProfile}, new Button {Text = "Save", Tag = (Action) SaveProfile},
                         new Button {Text = "Add", Tag = (Action) AddItem}, new Button {Text = "Remove", Tag = (Action) RemoveItem}
                     })
            {
                button.Click += (s, e) => ((Action) ((Button) s).Tag)();
                buttons.Controls.Add(button);
            }
            // WinForms docks the last-added control first, so the toolbar takes the top edge, then
            // the left panel and then the bottom panel, and the grid fills the rest; the same
            // holds for ListsBox over ItemsBox.
            var left = new Panel {Dock = DockStyle.Left, Width = 300};
            left.Controls.Add(ItemsBox);
            left.Controls.Add(ListsBox);
            Controls.Add(ItemGrid);
            Controls.Add(StepEditorPanel);
            Controls.Add(left);
            Controls.Add(buttons);
            ListsBox.SelectedIndexChanged += (s, e) => ShowItems();
            ItemsBox.SelectedIndexChanged += (s, e) =>
            {
                ItemGrid.SelectedObject = ItemsBox.SelectedItem;
                ShowStepEditor(StepEditor(ItemsBox.SelectedItem as EasyQuest));
            };
            ItemGrid.PropertyValueChanged += (s, e) =>
            {
                // Writing the item back into its own slot makes the list redraw its text after an
                // edit.
                if (ItemsBox.SelectedIndex >= 0)
                    ItemsBox.Items[ItemsBox.SelectedIndex] = ItemsBox.SelectedItem;
                var quest = ItemsBox.SelectedItem as EasyQuest;
                // Goes on only when QuestType itself changed to a type the current class doesn't
                // report; a null QuestClass counts as None.
                if (quest == null || e.ChangedItem.PropertyDescriptor?.Name != "QuestType" || quest.QuestType == (quest.QuestClass?.GetQuestType() ?? EasyQuestType.None))
                    return;
                // Subclasses of BaseEasyQuestClass are created lazily until one reports the chosen
                // type, so each subclass tried needs a parameterless constructor; when none
                // matches, for example with None, QuestClass becomes null.
                quest.QuestClass = typeof(BaseEasyQuestClass).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseEasyQuestClass)))
                    .Select(t => (BaseEasyQuestClass) Activator.CreateInstance(t)).FirstOrDefault(c => c.GetQuestType() == quest.QuestType);
                ShowStepEditor(StepEditor(quest));
            };
            ShowProfile();
        }

        private IList CurrentList
        {
            // ListsBox holds property names, and the name is looked up on the profile's current
            // type.
            get { return ListsBox.SelectedItem == null ? null : (IList) Profile.GetType().GetProperty((string) ListsBox.SelectedItem).GetValue(Profile); }
        }

        public bool LoadProfile(string path)
        {
            // Only this exact text marks an easy profile, so any other spacing of it loads as a
            // QuesterProfile; the object cast joins the two branch types.
            object profile = Others.ReadFile(path, false).Contains("<IsBetaProfile>false</IsBetaProfile>")
                ? XmlSerializer.Deserialize<EasyQuestProfile>(path)
                : (object) XmlSerializer.Deserialize<QuesterProfile>(path);
            // When deserialization yields null, the profile shown stays as it was.
            if (profile == null)
                return false;
            Profile = profile;
            ShowProfile();
            return true;
        }

        public bool SaveProfile(string path)
        {
            return XmlSerializer.Serialize(path, Profile);
        }

        /// <summary>
        /// Shows a step's editor in StepEditorPanel, in place of the one shown (none: null), which is
        /// disposed (a path recorder's timer stops with it).
        /// </summary>
        public void ShowStepEditor(Control editor)
        {
            // The copy comes first because disposing a control removes it from the panel's
            // collection during the loop.
            foreach (Control shown in StepEditorPanel.Controls.Cast<Control>().ToList())
                shown.Dispose();
            if (editor == null)
                return;
            editor.Dock = DockStyle.Fill;
            StepEditorPanel.Controls.Add(editor);
        }

        /// <summary>
        /// The editor of an easy quest's step, by the step's type (null: that type has none).
        /// </summary>
        private static Control StepEditor(EasyQuest quest)
        {
            // A null quest or null QuestClass falls to None and gets no editor.
            switch (quest?.QuestClass?.GetQuestType() ?? EasyQuestType.None)
            {
                case EasyQuestType.FollowNpc:
                    // The cast relies on the class reporting its own type; the ref passes a local,
                    // so a reassignment by the control never reaches quest.QuestClass.
                    var followNpc = (FollowNpcEasyQuestClass) quest.QuestClass;
                    return new FollowNpcUserControl(ref followNpc);
                case EasyQuestType.FollowPath:
                    var followPath = (FollowPathEasyQuestClass) quest.QuestClass;
                    return new FollowPathUserControl(ref followPath);
                case EasyQuestType.OverridePulseCSharpCode:
                    var code = (OverridePulseCSharpCodeEasyQuestClass) quest.QuestClass;
                    return new OverridePulseCSharpCodeUserControl(ref code);
            }
            return null;
        }

        private void OpenProfile()
        {
            string path = Others.DialogBoxOpenFile(Others.GetCurrentDirectory + "\\Profiles\\", "Profile (*.xml)|*.xml");
            // An empty path (a cancelled dialog) does nothing.
            if (!string.IsNullOrEmpty(path) && !LoadProfile(path))
                MessageBox.Show("Not a quest profile: " + path);
        }

        private void SaveProfile()
        {
            string path = Others.DialogBoxSaveFile(Others.GetCurrentDirectory + "\\Profiles\\", "Profile (*.xml)|*.xml");
            if (!string.IsNullOrEmpty(path))
                SaveProfile(path);
        }

        private void ShowProfile()
        {
            ListsBox.Items.Clear();
            foreach (var list in Profile.GetType().GetProperties().Where(p => typeof(IList).IsAssignableFrom(p.PropertyType)))
                ListsBox.Items.Add(list.Name);
            // Selecting raises SelectedIndexChanged, which fills ItemsBox through ShowItems.
            if (ListsBox.Items.Count > 0)
                ListsBox.SelectedIndex = 0;
        }

        private void ShowItems()
        {
            ItemsBox.Items.Clear();
            foreach (object item in CurrentList)
                ItemsBox.Items.Add(item);
            ItemGrid.SelectedObject = null;
        }

        /// <summary>
        /// Adds a new item to the list shown, after the selected one (else at the end).
        /// </summary>
        public void AddItem()
        {
            IList list = CurrentList;
            if (list == null)
                return;
            // The element type of the list, such as QuestsSorted, needs a parameterless
            // constructor.
            object item = Activator.CreateInstance(list.GetType().GetGenericArguments()[0]);
            // With no selection, SelectedIndex is -1, which gives 0, so the item goes at the end;
            // with index 2 selected it goes at 3.
            list.Insert(ItemsBox.SelectedIndex + 1 > 0 ? ItemsBox.SelectedIndex + 1 : list.Count, item);
            ShowItems();
            // Selecting it fills the grid and the step editor through the selection handler.
            ItemsBox.SelectedItem = item;
        }

        public void RemoveItem()
        {
            if (CurrentList == null || ItemsBox.SelectedItem == null)
                return;
            CurrentList.Remove(ItemsBox.SelectedItem);
            ShowItems();
        }
    }
}
