/*
 * Opens ProfileUserSettingsForm on quester profiles written under Profiles\Quester, then checks
 * the step list it shows and the skip steps it stores in this character's QuesterSetting file.
 * Because the constructor blocks while the dialog is open, WhileShown has to be armed before each
 * construction. Its timer then runs inside the dialog's message loop, hands the private
 * ListQuestSkip list to the test's action, and closes the form so the constructor returns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Quester;
using Quester.Bot;
using Quester.Profile;
using robotManager.Helpful;
using wManager.Wow.Class;
using Xunit;

namespace Bot.Tests.Quester
{
    /// <summary>
    /// The step-skip dialog, on profiles under Profiles\: it shows itself modally from its
    /// constructor, so a timer acts on it once shown, then closes it.
    /// </summary>
    public class ProfileUserSettingsFormTests
    {
        /// <summary>
        /// Ticks every 100 ms until any form is open, then stops; on that tick every open form is
        /// closed, and only ProfileUserSettingsForm instances get the action. The list is read by
        /// reflection because it is a non-public field.
        /// </summary>
        private static void WhileShown(Action<CheckedListBox> act)
        {
            var timer = new System.Windows.Forms.Timer {Interval = 100};
            timer.Tick += (s, e) =>
            {
                // ToList copies the collection first, because closing a form removes it from
                // OpenForms while it is being walked.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    timer.Stop();
                    if (form is ProfileUserSettingsForm)
                        act((CheckedListBox) typeof(ProfileUserSettingsForm).GetField("ListQuestSkip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
                    form.Close();
                }
            };
            timer.Start();
        }

        private static void WriteProfile(string name, object profile)
        {
            // Creates the folder if it is absent, so Serialize has somewhere to write.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Profiles", "Quester"));
            Assert.True(XmlSerializer.Serialize(Path.Combine(Application.StartupPath, "Profiles", "Quester", name), profile));
        }

        [Fact]
        public void TheStepSkipDialogListsTheProfilesStepsAndSavesTheUncheckedOnes()
        {
            GameWorld.Start("<Me Name=\"Skipper\" />");
            // A fresh QuesterSetting starts this character with no stored skip steps.
            QuesterSetting.CurrentSetting = new QuesterSetting();
            string settingsFile = Settings.AdviserFilePathAndName("QuesterSetting", "Skipper.Test Realm");
            var easy = new EasyQuestProfile();
            // Three steps, which the dialog lists as index, action and class name.
            easy.QuestsSorted.Add(new QuestsSorted {Action = QuestAction.PickUp, NameClass = "Kobolds"});
            easy.QuestsSorted.Add(new QuestsSorted {Action = QuestAction.Pulse, NameClass = "Kobolds"});
            easy.QuestsSorted.Add(new QuestsSorted {Action = QuestAction.TurnIn, NameClass = "Kobolds"});
            WriteProfile("Easy.xml", easy);
            var quester = new QuesterProfile();
            quester.QuestsSorted.Add(new QuestsSorted {Action = QuestAction.PickUp, NameClass = "Herbs"});
            WriteProfile("Quester.xml", quester);

            string[] shown = null;
            WhileShown(list =>
            {
                shown = list.Items.Cast<string>().ToArray();
                // Unchecking step 1 before the close marks it as skipped, so the saved settings
                // then hold index 1 for this profile.
                list.SetItemChecked(1, false);
            });
            new ProfileUserSettingsForm("Quester\\Easy.xml");
            Assert.Equal(new[] {"0: PickUp Kobolds", "1: Pulse Kobolds", "2: TurnIn Kobolds"}, shown);
            Assert.Equal(new[] {1}, Settings.Load<QuesterSetting>(settingsFile).ProfilesUserSettings.Single(p => p.ProfilePath == "Quester\\Easy.xml").SkipSteps);

            bool[] checkedSteps = null;
            WhileShown(list =>
            {
                // Reopening shows the stored skip: step 1 unchecked and the others checked.
                checkedSteps = Enumerable.Range(0, list.Items.Count).Select(list.GetItemChecked).ToArray();
                list.SetItemChecked(1, true);
            });
            new ProfileUserSettingsForm("Quester\\Easy.xml");
            Assert.Equal(new[] {true, false, true}, checkedSteps);
            // With step 1 checked again nothing is skipped, and the profile's entry is dropped
            // altogether rather than kept with an empty list.
            Assert.Empty(Settings.Load<QuesterSetting>(settingsFile).ProfilesUserSettings);

            WhileShown(list => shown = list.Items.Cast<string>().ToArray());
            // A QuesterProfile is listed the same way as the EasyQuestProfile.
            new ProfileUserSettingsForm("Quester\\Quester.xml");
            Assert.Equal(new[] {"0: PickUp Herbs"}, shown);
        }
    }
}
