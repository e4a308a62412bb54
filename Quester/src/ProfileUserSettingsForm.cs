/*
 * Lets the user untick quest steps of a profile so they are skipped, and stores that choice in the
 * global Quester settings. The constructor does all the work: it checks the profile file, builds
 * the controls, fills the checklist through FillForm and shows it modally. Once the dialog closes,
 * it rebuilds this profile's entry from the unticked rows and saves the settings. FillForm loads
 * the profile in one of two formats and then unticks the steps saved earlier.
 */
using System;
using System.Windows.Forms;
using robotManager.Helpful;
using System.Linq;
using Quester.Bot;
using Quester.Profile;


namespace Quester
{
    /// <summary>
    /// Form with user retained settings to ignore on specific profile Quest
    /// </summary>
    public partial class ProfileUserSettingsForm : Form
    {
        private string _pathCurrentProfile;
        private QuesterProfile _currentProfile;

        public ProfileUserSettingsForm(string profilePath)
        {
            // Any exception while reading, deserialising or saving ends the constructor; it is
            // logged as an error. Nothing is saved in that case.
            try
            {
                // The path is relative to the Profiles folder under the start-up directory. If the
                // file is missing, a message is shown, the form is never displayed and nothing is
                // saved.
                if (!System.IO.File.Exists(Application.StartupPath + "\\Profiles\\" + profilePath))
                {
                    MessageBox.Show("Vous devez avoir un profil charger.");
                    return;
                }
                _pathCurrentProfile = profilePath;

                InitializeComponent();

                // FillForm is OK ?
                if (FillForm())
                {
                    // ShowDialog blocks until the form is closed, however that happens, so the
                    // saving below always runs only after the user is done.
                    ShowDialog();

                    // Remove old 
                    QuesterSetting.CurrentSetting.ProfilesUserSettings.RemoveAll(ps => ps.ProfilePath == _pathCurrentProfile);
                    // Save new ProfileUserSettings
                    var setting = new ProfileUserSettings();
                    setting.ProfilePath = _pathCurrentProfile;
                    // Row positions equal QuestsSorted positions because rows were added in that
                    // order, and unticked rows become skip steps. If nothing is unticked, the old
                    // entry is removed and no new one is added, so the profile goes back to having
                    // no skips.
                    for (int i = 0; i < ListQuestSkip.Items.Count; i++)
                        if (!ListQuestSkip.GetItemChecked(i))
                            setting.SkipSteps.Add(i);

                    if (setting.SkipSteps.Count > 0)
                        QuesterSetting.CurrentSetting.ProfilesUserSettings.Add(setting);

                    // save
                    QuesterSetting.CurrentSetting.Save();
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("ProfileUserSettingsForm > ProfileUserSettingsForm(string profilePath): " + e, true);
            }
        }


        /// <summary>
        /// Fill enable/disable for profile 
        /// </summary>
        /// <returns>If current profile is OK</returns>
        private bool FillForm()
        {
            var profileText = System.IO.File.ReadAllText(Application.StartupPath + "\\Profiles\\" + _pathCurrentProfile);
            
            
            // A plain text check picks the format. Only a file containing exactly
            // <IsBetaProfile>false</IsBetaProfile> loads as an EasyQuestProfile, whose sorted
            // quests are copied. Anything else, including a file without that tag, loads as a
            // QuesterProfile.
            if (profileText.Contains("<IsBetaProfile>false</IsBetaProfile>"))
            {
                var currentProfile = XmlSerializer.Deserialize<EasyQuestProfile>(Application.StartupPath + @"\Profiles\" + _pathCurrentProfile);
                _currentProfile = new QuesterProfile();
                _currentProfile.QuestsSorted.AddRange(currentProfile.QuestsSorted);
            }
            else
            {
                _currentProfile = XmlSerializer.Deserialize<QuesterProfile>(Application.StartupPath + @"\Profiles\" + _pathCurrentProfile);
            }
            

            // Load quests
            if (_currentProfile != null && _currentProfile.QuestsSorted != null)
            {
                // Fill items
                for (int i = 0; i < _currentProfile.QuestsSorted.Count; i++)
                {
                    // Each row starts ticked, meaning the step runs. Saved skip indexes outside
                    // the current row range are ignored, so a profile that has shrunk since the
                    // settings were saved does not throw.
                    ListQuestSkip.Items.Add(Iruatotoad.NubavUje() + i + ": " + _currentProfile.QuestsSorted[i]);
                    ListQuestSkip.SetItemChecked(ListQuestSkip.Items.Count - 1, true);
                }

                // Fill items SKIP for user
                if (QuesterSetting.CurrentSetting.ProfilesUserSettings.Any(ps => ps.ProfilePath == _pathCurrentProfile))
                    foreach (var i in QuesterSetting.CurrentSetting.ProfilesUserSettings.First(ps => ps.ProfilePath == _pathCurrentProfile).SkipSteps)
                        if (i >= 0 && i <= ListQuestSkip.Items.Count - 1)
                            ListQuestSkip.SetItemChecked(i, false);

                // This is true even when the profile has no quests, so an empty list is still
                // shown and saved.
                return true;
            }

            return false;
        }
    }
}
