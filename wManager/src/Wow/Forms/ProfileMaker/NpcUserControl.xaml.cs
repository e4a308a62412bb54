using System;
using System.Collections.Generic;
using System.Windows;
using robotManager.Helpful;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;

namespace wManager.Wow.Forms.ProfileMaker
{
    /// <summary>
    /// The NPCs of a profile: "Add my target" adds the player's target, its type is chosen in the
    /// grid.
    /// </summary>
    public partial class NpcUserControl
    {
        private List<Npc> _npcList = new List<Npc>();

        public NpcUserControl()
        {
            InitializeComponent();
            AddTargetButton.Translate();
            NpcList = _npcList;
        }

        public List<Npc> NpcList
        {
            get { return _npcList; }
            set
            {
                _npcList = value ?? new List<Npc>();
                NpcDataGrid.ItemsSource = _npcList;
                NpcDataGrid.Items.Refresh();
            }
        }

        /// <summary>
        /// Nothing runs in the background here.
        /// </summary>
        public void Close()
        {
        }

        private void AddTargetButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var target = ObjectManager.ObjectManager.Target;
                if (target.IsValid)
                {
                    _npcList.Add(new Npc {Name = target.Name, Entry = target.Entry, Position = target.Position, ContinentId = (ContinentId) Usefuls.ContinentId});
                    NpcDataGrid.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                Logging.WriteError("NpcUserControl > AddTargetButton_Click(): " + ex, true);
            }
        }
    }
}
