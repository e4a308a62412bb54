/*
 * Settings panel for choosing the profile name in an editable combo box. The constructor
 * translates the label and shows the stored name. Hovering over the box rebuilds its list from the
 * XML files in Profiles\CustomPath. Leaving the control or releasing a key writes the box text
 * back into the current setting and saves it. Every failure is logged and swallowed, so the panel
 * never throws to its host.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using robotManager.Helpful;
using System.IO;
using Application = System.Windows.Forms.Application;

namespace Custom_Profile.Bot
{
    /// <summary>
    /// Interaction logic for SettingsUserControl.xaml
    /// </summary>
    public partial class SettingsUserControl
    {
        public SettingsUserControl()
        {
            InitializeComponent();
            TranslateLabel();
            SetProfileEditableComboBox();
        }

        void TranslateLabel()
        {
            ProfileLabel.Translate();
        }

        void SetProfileEditableComboBox()
        {
            try
            {
                // Runs once from the constructor, so the box opens with the last saved name before
                // any list exists.
                ProfileComboBox.Text = CustomProfileSetting.CurrentSetting.ProfileName;
            }
            catch (Exception e)
            {
                Logging.WriteError(" SetProfileEditableComboBox " + e, true);
            }
        }

        void ChangeProfileName()
        {
            try
            {
                // Whatever text is in the box is stored, typed or picked, including an empty
                // string.
                CustomProfileSetting.CurrentSetting.ProfileName = ProfileComboBox.Text;
                CustomProfileSetting.CurrentSetting.Save();
            }
            catch (Exception e)
            {
                Logging.WriteError(" ChangeProfileName " + e, true);
            }
        }

        void ProfileComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            RefreshComboBoxProfiles();
        }

        void RefreshComboBoxProfiles()
        {
            try
            {
                // The current text is kept and restored after the rebuild, so a refresh does not
                // replace what the user has typed.
                string s = ProfileComboBox.Text;
                ProfileComboBox.Items.Clear();
                // GetFiles throws if the folder is missing; the catch below logs that case.
                foreach (string file in Directory.GetFiles(Application.StartupPath + @"\Profiles\CustomPath", @"*.xml"))
                {
                    // The match ignores case, so "\Grind_BOT.xml" and "\Settings.XML" pass while
                    // "\route.xml" is skipped.
                    if (!file.EndsWith("Bot.xml", true, System.Globalization.CultureInfo.CurrentCulture) && !file.EndsWith(@"\settings.xml", true, System.Globalization.CultureInfo.CurrentCulture))
                        continue;
                    // Only the folder prefix is removed, so items keep a leading backslash, for
                    // example "\Grind_Bot.xml".
                    ProfileComboBox.Items.Add(file.Replace(Application.StartupPath + @"\Profiles\CustomPath", ""));
                }
                ProfileComboBox.Text = s;
            }
            catch (Exception ex) { Logging.WriteError(" RefreshComboBoxProfiles " + ex, true); }
        }

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            ChangeProfileName();
        }

        private void UserControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Saves after every key release, not only when editing ends.
            ChangeProfileName();
        }
    }
}
