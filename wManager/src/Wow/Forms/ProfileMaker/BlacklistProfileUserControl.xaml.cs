using System;
using System.Collections.Generic;
using System.Windows;
using robotManager.Helpful;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using static wManager.BlackListSerializable;

namespace wManager.Wow.Forms.ProfileMaker
{
    /// <summary>
    /// The zones a profile avoids, edited in the grid; "Add my position" adds one around the
    /// player, radius to be set in the grid.
    /// </summary>
    public partial class BlacklistProfileUserControl
    {
        private List<Blackspot> _blacklist = new List<Blackspot>();

        public BlacklistProfileUserControl()
        {
            InitializeComponent();
            AddPositionButton.Translate();
            Blacklist = _blacklist;
        }

        public List<Blackspot> Blacklist
        {
            get { return _blacklist; }
            set
            {
                _blacklist = value ?? new List<Blackspot>();
                BlacklistDataGrid.ItemsSource = _blacklist;
                BlacklistDataGrid.Items.Refresh();
            }
        }

        /// <summary>
        /// Nothing runs in the background here.
        /// </summary>
        public void Close()
        {
        }

        private void AddPositionButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var position = ObjectManager.ObjectManager.Me.Position;
                _blacklist.Add(new Blackspot {X = position.X, Y = position.Y, Z = position.Z, Continent = (ContinentId) Usefuls.ContinentId});
                BlacklistDataGrid.Items.Refresh();
            }
            catch (Exception ex)
            {
                Logging.WriteError("BlacklistProfileUserControl > AddPositionButton_Click(): " + ex, true);
            }
        }
    }
}
