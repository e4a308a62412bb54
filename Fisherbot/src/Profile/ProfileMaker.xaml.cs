/*
 * A WPF window for editing a fishing profile, made of a path of points and a list of radius
 * blacklist zones, stored as XML in a file picked through a dialog. The window keeps one profile
 * object. Loading replaces it and fills the two editor controls from it. Saving copies the
 * controls' contents back into it before writing. Closing asks for confirmation first.
 */
using System;
using System.IO;
using System.Linq;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using static wManager.BlackListSerializable;
using wManager.Wow.Forms.ProfileMaker;
using wManager.Wow.Enums;
using robotManager;
using robotManager.Helpful;

namespace Fisherbot.Profile
{
    /// <summary>
    /// Logique d'interaction pour ProfileMaker.xaml
    /// </summary>
    public partial class ProfileMakerWindow : Window
    {
        public ProfileMakerWindow()
        {
            // The profile is created before anything loads, so saving works even when no file was
            // opened.
            _profile = new FisherbotProfile();
            this.InitializeComponent();
            TranslateEvent();
        }

        private void TranslateEvent()
        {
            OpenTextBlock.Translate();
            SaveTextblock.Translate();
            PathTextBlock.Translate();
            BlacklistTextBlock.Translate();
        }

        private FisherbotProfile _profile;

        private void OnLoad(object sender, RoutedEventArgs e)
        {
            try
            {
                string filePath = System.Windows.Forms.Application.StartupPath + "\\Profiles\\Fisherbot\\";

                filePath = Others.DialogBoxOpenFile(filePath, "XML file (*.xml)|*.xml");
                // Only an existing file is read; any other returned path leaves the profile and
                // the controls as they were.
                if (File.Exists(filePath))
                {
                    // A null result falls back to an empty profile.
                    _profile = XmlSerializer.Deserialize<FisherbotProfile>(filePath) ?? new FisherbotProfile();

                    ProfileMakerControl.Path = _profile.Vectors3;
                    // Each stored zone is copied field by field into a Blackspot for the control;
                    // saving does the reverse.
                    BlacklistControl.Blacklist = _profile.BlackListRadius.Select(o => new Blackspot
                    {
                        X = o.Position.X,
                        Y = o.Position.Y,
                        Z = o.Position.Z,
                        Radius = o.Radius,
                        Continent = o.Continent
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                // If deserialization succeeded before the failure, _profile may already hold the
                // new file while the controls still show the old data.
                Logging.WriteError("Error while loading the profile: " + ex, true);
            }
        }

        private void OnSave(object sender, RoutedEventArgs e)
        {
            try
            {
                string filePath = System.Windows.Forms.Application.StartupPath + "\\Profiles\\Fisherbot\\";

                filePath = Others.DialogBoxSaveFile(filePath, "XML file (*.xml)|*.xml");

                // An empty path writes nothing.
                if (filePath != "")
                {
                    _profile.BlackListRadius = BlacklistControl.Blacklist.Select(o => new FisherbotBlackListRadius
                    {
                        Position = new Vector3(o.X, o.Y, o.Z),
                        Radius = o.Radius,
                        Continent = o.Continent
                    }).ToList();

                    // The profile is updated in place, so fields the controls don't edit keep
                    // their loaded values.
                    _profile.Vectors3 = ProfileMakerControl.Path;
                    XmlSerializer.Serialize(filePath, _profile);
                }

            }
            catch (Exception ex)
            {
                Logging.WriteError("Error while saving the profile: " + ex, true);
            }
        }

        private void ClosingEvent(object sender, CancelEventArgs e)
        {
            var result = MessageBox.Show(Translate.Get("Do you want to close the profile editor?"), "", MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                ProfileMakerControl.Close();
                BlacklistControl.Close();
            }
            else
            {
                // Cancelling keeps the window open and skips closing the controls.
                e.Cancel = true;
            }
        }
    }
}
