/*
 * Builds the general settings form from wManagerSetting by reflection. InitializeComponent adds a
 * label and a control for each public instance field that is a primitive, a string or a list, and
 * records each pair in _settingControls. LoadSettingsToForm fills those controls from the current
 * settings, and SaveSettingsFromForm reads them back through the same map, so the two stay in step
 * as fields are added. The fight class is kept apart in its combo box, which is filled from the
 * FightClasses folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using robotManager;
using robotManager.Helpful;

namespace wManager
{
    /// <summary>
    /// The general settings window: the character's wManagerSetting, one control a field (a list
    /// one item a line), the fight class among the files of FightClasses\, and the windows it
    /// opens. Ctrl+S saves; closing asks whether to save.
    /// </summary>
    public partial class GeneralSettings
    {
        private IContainer components = null;
        private ComboBox fightClassComboBox;
        /// <summary>
        /// Filled once by InitializeComponent; load and save both walk it, so a field without an
        /// entry is neither shown nor saved.
        /// </summary>
        private readonly Dictionary<FieldInfo, Control> _settingControls = new Dictionary<FieldInfo, Control>();

        public GeneralSettings()
        {
            InitializeComponent();
            LoadSettingsToForm(wManagerSetting.CurrentSetting);
        }

        /// <summary>
        /// Must run before LoadSettingsToForm, which writes into the combo box and the control map
        /// built here. Bool fields get a check box, other primitives and strings a one-line text
        /// box, and lists a multi-line box with one item per line.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var settingsPanel = new TableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 2 };
            foreach (FieldInfo field in typeof(wManagerSetting).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // The fight class has its own list, the ignored players their own grid.
                if (field.Name == "CustomClass" || field.Name == "IgnoredNerbyPlayer")
                    continue;
                bool isList = typeof(IList).IsAssignableFrom(field.FieldType);
                // Only plain values and lists of them have a control here (not the macros).
                if (!isList && !field.FieldType.IsPrimitive && field.FieldType != typeof(string))
                    continue;
                Control control = field.FieldType == typeof(bool)
                    ? new CheckBox()
                    : new TextBox { Width = 250, Multiline = isList, Height = isList ? 60 : 20, ScrollBars = ScrollBars.Vertical };
                control.Name = field.Name;
                settingsPanel.Controls.Add(new Label { Text = Translate.Get(Others.ReplaceUpperCharBySpaceChar(field.Name)), AutoSize = true, Anchor = AnchorStyles.Left });
                settingsPanel.Controls.Add(control);
                _settingControls.Add(field, control);
            }

            var buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttonsPanel.Controls.Add(new Label { Text = Translate.Get("Fight class"), AutoSize = true, Anchor = AnchorStyles.Left });
            fightClassComboBox = new ComboBox { Name = "fightClassComboBox", Width = 200 };
            fightClassComboBox.Items.AddRange(Others.GetFilesDirectory(Path.Combine(Others.GetCurrentDirectory, "FightClasses")));
            buttonsPanel.Controls.Add(fightClassComboBox);
            AddButton(buttonsPanel, "Fight class settings", ShowCustomClassConfig);
            AddButton(buttonsPanel, "Fight class creator", OpenFightClassCreator);
            AddButton(buttonsPanel, "Ignored players", ShowIgnoredPlayersGrid);
            AddButton(buttonsPanel, "Reset to default", ResetToDefault);
            AddButton(buttonsPanel, "Buy", OpenBuyWindow);
            AddButton(buttonsPanel, "Close", CloseForm);
            var homePageLink = new LinkLabel { Text = Translate.Get("Home page"), AutoSize = true };
            homePageLink.Click += OpenHomePageLink;
            buttonsPanel.Controls.Add(homePageLink);
            AddLink(buttonsPanel, "Wiki", OpenWikiLink);
            AddLink(buttonsPanel, "Donation", OpenDonationLink);
            AddLink(buttonsPanel, "Forum", OpenForumLink);

            Text = Translate.Get("General settings");
            ClientSize = new Size(640, 560);
            KeyPreview = true;
            KeyDown += SaveOnCtrlS;
            FormClosing += ConfirmExit;
            Controls.Add(settingsPanel);
            Controls.Add(buttonsPanel);
        }

        private static void AddButton(Control panel, string text, EventHandler click)
        {
            var button = new Button { Text = Translate.Get(text), AutoSize = true };
            button.Click += click;
            panel.Controls.Add(button);
        }

        private static void AddLink(Control panel, string text, LinkLabelLinkClickedEventHandler linkClicked)
        {
            var link = new LinkLabel { Text = Translate.Get(text), AutoSize = true };
            link.LinkClicked += linkClicked;
            panel.Controls.Add(link);
        }

        private void LoadSettingsToForm(wManagerSetting settings)
        {
            // The name is copied as text, so a name that is not among the folder's files still
            // shows.
            fightClassComboBox.Text = settings.CustomClass;
            foreach (var pair in _settingControls)
            {
                // Example: a list holding 3 and 7 shows as two lines, "3" and "7"; other values
                // use the invariant culture, so a decimal shows with a point whatever the system
                // culture.
                object value = pair.Key.GetValue(settings);
                var checkBox = pair.Value as CheckBox;
                if (checkBox != null)
                    checkBox.Checked = (bool) value;
                else if (value is IList)
                    pair.Value.Text = string.Join(Environment.NewLine, ((IList) value).Cast<object>());
                else
                    pair.Value.Text = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Writes the form's values into the character's settings and saves them; nothing is saved
        /// when a value does not read as its field's type.
        /// </summary>
        private void SaveSettingsFromForm()
        {
            try
            {
                // Every value is converted into this map before any is written to the settings. A
                // text that does not convert, such as "abc" or an empty box for an int field,
                // therefore throws before any field changes, and the error is logged below.
                var values = new Dictionary<FieldInfo, object>();
                foreach (var pair in _settingControls)
                {
                    Type type = pair.Key.FieldType;
                    var checkBox = pair.Value as CheckBox;
                    if (checkBox != null)
                        values[pair.Key] = checkBox.Checked;
                    else if (typeof(IList).IsAssignableFrom(type))
                    {
                        // The list is created empty from the field's type; its element type is
                        // taken from the first generic argument.
                        var list = (IList) Activator.CreateInstance(type);
                        // Example: "3\r\n\r\n 7 " splits into "3" and " 7 " with the empty line
                        // dropped, and Trim then turns them into 3 and 7.
                        foreach (string line in pair.Value.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                            list.Add(Convert.ChangeType(line.Trim(), type.GetGenericArguments()[0], CultureInfo.InvariantCulture));
                        values[pair.Key] = list;
                    }
                    else
                        values[pair.Key] = Convert.ChangeType(pair.Value.Text, type, CultureInfo.InvariantCulture);
                }
                wManagerSetting settings = wManagerSetting.CurrentSetting;
                settings.CustomClass = fightClassComboBox.Text;
                foreach (var value in values)
                    value.Key.SetValue(settings, value.Value);
                settings.Save();
            }
            catch (Exception e)
            {
                // This catches conversion failures as well as a failing Save.
                Logging.WriteError("GeneralSettings > SaveSettingsFromForm(): " + e, true);
            }
        }

        /// <summary>
        /// Ctrl+S: saves the settings shown; the window stays open.
        /// </summary>
        private void SaveOnShortcut(object sender, KeyEventArgs e)
        {
            // Saves through SaveSettingsFromForm, which logs instead of throwing when a value does
            // not convert.
            SaveSettingsFromForm();
        }
    }
}
