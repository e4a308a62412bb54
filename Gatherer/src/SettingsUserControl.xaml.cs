/*
 * A WPF settings panel that mirrors the fields of GathererSetting.CurrentSetting in its controls.
 * The constructor translates the captions and then copies the stored values into the controls.
 * Whenever the mouse leaves the panel or a key is released, Save writes every control back and
 * persists the settings. The profile list is rebuilt from XML files each time the mouse enters the
 * combo box. The button opens a separate profile-maker window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Globalization;
using Gatherer.Bot;
using robotManager.Helpful;

namespace Gatherer
{
    public partial class SettingsUserControl : UserControl
    {
        public SettingsUserControl()
        {
            InitializeComponent();
            ApplyTranslations();
            LoadSettings();
        }

        private void ApplyTranslations()
        {
            ProfileLabel.Translate();
            PathingReverseDirectionCheckBox.Translate();
            MountAllTimeCheckBox.Translate();
            DisableAttackBeforeAttackedCheckBox.Translate();
            ProfileCreatorButton.Translate();
            RandomisePathCheckBox.Translate();
            RandomiseDistanceMaxLabel.Translate();
        }

        private void Save()
        {
            double num;
            try
            {
                GathererSetting.CurrentSetting.ProfileName = ProfileComboBox.Text;
                // An indeterminate (null) check box state is saved as false, the same as
                // unchecked.
                GathererSetting.CurrentSetting.PathingReverseDirection = PathingReverseDirectionCheckBox.IsChecked.GetValueOrDefault() && PathingReverseDirectionCheckBox.IsChecked.HasValue;
                GathererSetting.CurrentSetting.MountAllTime = MountAllTimeCheckBox.IsChecked.GetValueOrDefault() && MountAllTimeCheckBox.IsChecked.HasValue;
                GathererSetting.CurrentSetting.DisableAttackBeforeAttacked = DisableAttackBeforeAttackedCheckBox.IsChecked.GetValueOrDefault() && DisableAttackBeforeAttackedCheckBox.IsChecked.HasValue;
                GathererSetting.CurrentSetting.RandomisePath = RandomisePathCheckBox.IsChecked.GetValueOrDefault() && RandomisePathCheckBox.IsChecked.HasValue;
                // LoadSettings writes this number with the invariant separator, so that separator
                // is swapped for the current culture's before parsing. For example, under a
                // comma-decimal culture "12.5" becomes "12,5" and parses as 12.5. Text that fails
                // to parse, or a value of zero or less, leaves the previously stored maximum
                // unchanged.
                if (double.TryParse(RandomiseDistanceMaxTextBox.Text.Replace(CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator), out num) && num > 0)
                {
                    GathererSetting.CurrentSetting.RandomiseDistanceMax = num;
                }
                // This runs only if every assignment above succeeded. Any exception is logged and
                // swallowed, so the panel never throws to its caller.
                GathererSetting.CurrentSetting.Save();
            }
            catch (Exception exception)
            {
                Logging.WriteError("Save(): " + exception, true);
                return;
            }
        }

        private void LoadSettings()
        {
            try
            {
                ProfileComboBox.Text = GathererSetting.CurrentSetting.ProfileName;
                PathingReverseDirectionCheckBox.IsChecked = GathererSetting.CurrentSetting.PathingReverseDirection;
                MountAllTimeCheckBox.IsChecked = GathererSetting.CurrentSetting.MountAllTime;
                DisableAttackBeforeAttackedCheckBox.IsChecked = GathererSetting.CurrentSetting.DisableAttackBeforeAttacked;
                RandomisePathCheckBox.IsChecked = GathererSetting.CurrentSetting.RandomisePath;
                // The value is formatted invariantly, which is the form Save converts back from.
                RandomiseDistanceMaxTextBox.Text = GathererSetting.CurrentSetting.RandomiseDistanceMax.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception exception)
            {
                Logging.WriteError("LoadSettings(): " + exception, true);
            }
        }

        private void LoadFileProfileComboBox()
        {
            try
            {
                // Clearing Items can reset the combo box text, so the typed or selected profile
                // name is kept here and restored after the refill.
                string text = ProfileComboBox.Text;
                ProfileComboBox.Items.Clear();
                // The search starts in Profiles\GathererProfiles under the application's startup
                // folder and matches only *.xml.
                string[] filesDirectoryAndSubDirectory = robotManager.Helpful.Others.GetFilesDirectoryAndSubDirectory(System.Windows.Forms.Application.StartupPath + "\\Profiles\\GathererProfiles\\", "*.xml");
                for (int i = 0; i < filesDirectoryAndSubDirectory.Length; i++)
                {
                    string item = filesDirectoryAndSubDirectory[i];
                    ProfileComboBox.Items.Add(item);
                }
                ProfileComboBox.Text = text;
            }
            catch (Exception exception)
            {
                Logging.WriteError("LoadFileProfileComboBox(): " + exception, true);
                return;
            }
        }

        /// <summary>
        /// Saving happens here and on each key release, so the settings file is rewritten often
        /// while the user edits.
        /// </summary>
        private void SettingsUserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            Save();
        }

        private void SettingsUserControl_KeyUp(object sender, KeyEventArgs e)
        {
            Save();
        }

        private void ProfileComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            LoadFileProfileComboBox();
        }

        private void ProfileCreatorButton_Click(object sender, RoutedEventArgs e)
        {
            ProfileMakerWindow profileMakerWindow = new ProfileMakerWindow();
            profileMakerWindow.Topmost = true;
            // Show opens the window without blocking, so this panel stays usable while it is open.
            profileMakerWindow.Show();
        }
    }
}
