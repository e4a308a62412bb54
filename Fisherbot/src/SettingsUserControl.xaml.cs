/*
 * Connects this settings panel to the shared FisherbotSetting.CurrentSetting object. On
 * construction it translates the captions and copies each stored value into its control. Values
 * flow back through Save, which copies every control into CurrentSetting and persists it. Save
 * runs whenever the mouse leaves the panel or a key is released inside it, so there is no separate
 * save step. The profile drop-down is rebuilt from disk each time the pointer enters it, and a
 * button opens the profile maker window.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Fisherbot.Bot;
using Fisherbot.Profile;
using robotManager.Helpful;

namespace Fisherbot
{
    public partial class SettingsUserControl : UserControl
    {
        public SettingsUserControl()
        {
            // InitializeComponent has to come first because it creates the named controls that
            // TranslateControls and LoadSettings use.
            InitializeComponent();
            TranslateControls();
            LoadSettings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TranslateControls()
        {
            this.UseLureCheckBox.Translate();
            this.LureNameLabel.Translate();
            this.FishingPoleNameLabel.Translate();
            this.ProfileLabel.Translate();
            this.PrecisionModeCheckBox.Translate();
            this.ProfileCreatorButton.Translate();
            this.FishingPoleNameLabel.Translate();
            this.WeaponNameLabel.Translate();
            this.FishSchoolCheckBox.Translate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSettings()
        {
            // If one assignment throws, the ones after it are skipped and those controls keep
            // their XAML defaults. The error is logged rather than rethrown, so the panel is still
            // built.
            try
            {
                UseLureCheckBox.IsChecked = FisherbotSetting.CurrentSetting.UseLure;
                this.LureNameTextBox.Text = FisherbotSetting.CurrentSetting.LureName;
                FishSchoolCheckBox.IsChecked = FisherbotSetting.CurrentSetting.FishSchool;
                ProfileComboBox.Text = FisherbotSetting.CurrentSetting.FishSchoolProfil;
                PrecisionModeCheckBox.IsChecked = FisherbotSetting.CurrentSetting.PrecisionMode;
                FishingPoleNameTextBox.Text = FisherbotSetting.CurrentSetting.FisherbotPoolName;
                this.WeaponNameTextBox.Text = FisherbotSetting.CurrentSetting.WeaponName;
            }
            catch (Exception ex)
            {
                Logging.WriteError("FishbotSettingForm UpdateSettingForm : " + ex, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Save()
        {
            try
            {
                // IsChecked is a nullable bool, so a box in the null (indeterminate) state is
                // stored as false.
                FisherbotSetting.CurrentSetting.UseLure = (this.UseLureCheckBox.IsChecked ?? false);
                FisherbotSetting.CurrentSetting.LureName = this.LureNameTextBox.Text;
                FisherbotSetting.CurrentSetting.FishSchool = (this.FishSchoolCheckBox.IsChecked ?? false);
                FisherbotSetting.CurrentSetting.FishSchoolProfil = this.ProfileComboBox.Text;
                FisherbotSetting.CurrentSetting.PrecisionMode = (this.PrecisionModeCheckBox.IsChecked ?? false);
                FisherbotSetting.CurrentSetting.FisherbotPoolName = this.FishingPoleNameTextBox.Text;
                FisherbotSetting.CurrentSetting.WeaponName = this.WeaponNameTextBox.Text;
                // Because Save also runs on every key release, each keystroke in a text box writes
                // the settings again.
                FisherbotSetting.CurrentSetting.Save();
            }
            catch (Exception ex)
            {
                Logging.WriteError("FishbotSettingForm SaveSettingForm : " + ex, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateProfileList()
        {
            try
            {
                // The entry is read before Clear and written back after the refill, so rebuilding
                // the list keeps the profile that was shown. That profile is what the next Save
                // stores.
                string text = this.ProfileComboBox.Text;
                this.ProfileComboBox.Items.Clear();
                // Lists every .xml file under the Profiles\Fisherbot folder next to the executable,
                // where the profile maker saves, subfolders included.
                string[] filesDirectoryAndSubDirectory = Others.GetFilesDirectoryAndSubDirectory(System.Windows.Forms.Application.StartupPath + "\\Profiles\\Fisherbot\\", "*.xml");

                // Each returned entry is added unchanged. Whichever string is picked becomes
                // FishSchoolProfil on the next Save.
                foreach (string item in filesDirectoryAndSubDirectory)
                {
                    this.ProfileComboBox.Items.Add(item);
                }

                this.ProfileComboBox.Text = text;
            }
            catch (Exception ex)
            {
                Logging.WriteError("FishbotSettingForm UpdateProfile : " + ex, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SettingsUserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            // Leaving the panel with the mouse commits all of its values at once.
            this.Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SettingsUserControl_KeyUp(object sender, KeyEventArgs e)
        {
            this.Save();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProfileComboBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // Refreshing on hover means a profile just saved by the profile maker appears without
            // reopening the panel.
            this.UpdateProfileList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProfileCreatorButton_Click(object sender, RoutedEventArgs e)
        {
            // Show is not modal, so each click opens another window while the panel stays usable.
            ProfileMakerWindow profileMakerWindow = new ProfileMakerWindow();
            profileMakerWindow.Topmost = true;
            profileMakerWindow.Show();
        }
    }
}
