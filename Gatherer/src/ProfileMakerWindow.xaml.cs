/*
 * A WPF window for building a gatherer profile: opening loads an XML profile into four child
 * controls and a checkbox, and saving copies their state back into one shared profile object and
 * writes it out as XML. Blacklist entries are converted in both directions between the profile's
 * radius records and the Blackspot objects the blacklist control uses. Closing asks a yes/no
 * question: yes calls Close on each child control, and no cancels the window close.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Control = System.Windows.Controls.Control;
using TextBox = System.Windows.Controls.TextBox;
using System.Windows.Forms;
using robotManager;
using robotManager.Helpful;
using static wManager.BlackListSerializable;

namespace Gatherer
{
    /// <summary>
    /// Logique d'interaction pour ProfileMakerWindow.xaml
    /// </summary>
    public partial class ProfileMakerWindow
    {
        /// <summary>
        /// Kept from open to save. Saving overwrites only the fields this window edits, so any
        /// other fields keep the values from the last loaded file.
        /// </summary>
        private GathererProfile _profile;

        public ProfileMakerWindow()
        {
            _profile = new GathererProfile();
            // Must come before the load step, because translation uses named elements that the
            // XAML creates.
            InitializeComponent();
            ProfileMakerWindowLoad();
        }

        private void ProfileMakerWindowLoad()
        {
            OpenTextBlock.Translate();
            SaveTextblock.Translate();
            PathTextBlock.Translate();
            BlacklistTextBlock.Translate();
            OthersTextBlock.Translate();
            NoLoopCheckBox.Translate();
            NpcTextBlock.Translate();
            AddObjectAtKeepTextBlock.Translate();
        }

        private void ButtonOpenClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var pathFile = Others.DialogBoxOpenFile(System.Windows.Forms.Application.StartupPath + "\\Profiles\\GathererProfiles\\",
                    "XML file (*.xml)|*.xml");
                // If the returned path does not exist, the current profile and controls stay
                // unchanged.
                if (System.IO.File.Exists(pathFile))
                {
                    // A null deserialization result falls back to a new profile, so the
                    // assignments below never read from null.
                    _profile = XmlSerializer.Deserialize<GathererProfile>(pathFile) ?? new GathererProfile();
                    AddTargetControl.TargetEntries = _profile.GatherEntry;
                    ProfileMakerControl.Path = _profile.Vectors3;
                    NoLoopCheckBox.IsChecked = _profile.NotLoop;
                    NpcControl.NpcList = _profile.Npc;
                    // Each radius record becomes a Blackspot, with its Position vector split into
                    // X, Y and Z. Saving rebuilds the vector.
                    BlacklistControl.Blacklist = _profile.BlackListRadius.Select(b =>
                    {
                        var t = new Blackspot();
                        t.X = b.Position.X;
                        t.Y = b.Position.Y;
                        t.Z = b.Position.Z;
                        t.Radius = b.Radius;
                        t.Continent = b.Continent;
                        return t;
                    }).ToList();
                }
            }
            catch (Exception exception)
            {
                // An exception partway through leaves earlier control assignments in place, so the
                // window can show a mix of old and new data.
                Logging.WriteError("Loading profile Error:" + exception, true);
            }
        }

        private void ButtonSaveClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var pathFile = Others.DialogBoxSaveFile(System.Windows.Forms.Application.StartupPath + "\\Profiles\\GathererProfiles\\",
                    "XML file (*.xml)|*.xml");
                // An empty string means no file was chosen. Any other path is serialized to,
                // replacing an existing file.
                if (pathFile != "")
                {
                    _profile.GatherEntry = AddTargetControl.TargetEntries;
                    // An indeterminate (null) checkbox state is saved as false.
                    _profile.NotLoop = NoLoopCheckBox.IsChecked ?? false;
                    _profile.Npc = NpcControl.NpcList;
                    _profile.Vectors3 = ProfileMakerControl.Path;
                    _profile.BlackListRadius = BlacklistControl.Blacklist.Select(b => new GathererBlackListRadius
                        {
                            Position = new Vector3(b.X, b.Y, b.Z),
                            Radius = b.Radius,
                            Continent = b.Continent
                        })
                        .ToList();
                    XmlSerializer.Serialize(pathFile, _profile);
                }
            }
            catch (Exception exception)
            {
                Logging.WriteError("Saving profile Error:" + Environment.NewLine + exception, true);
            }
        }

        private void ProfileMakerWindowsClose(object sender, CancelEventArgs e)
        {
            if (System.Windows.MessageBox.Show(Translate.Get("Save and close ?"), "Close",
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                ProfileMakerControl.Close();
                BlacklistControl.Close();
                NpcControl.Close();
                AddTargetControl.Close();
            }
            else
            {
                // Setting Cancel keeps the window open with all its edits.
                e.Cancel = true;
            }
        }
    }
}
