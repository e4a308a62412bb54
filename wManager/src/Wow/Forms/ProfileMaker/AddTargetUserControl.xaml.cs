/*
 * A profile-maker control that keeps its entries only as comma-separated text. TargetEntries
 * parses that text each time it is read and rewrites it when set, and the button appends the entry
 * of the game object nearest the player.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using robotManager.Helpful;

namespace wManager.Wow.Forms.ProfileMaker
{
    /// <summary>
    /// The entries of the objects to gather, typed or added from the game object nearest the
    /// player.
    /// </summary>
    public partial class AddTargetUserControl
    {
        public AddTargetUserControl()
        {
            InitializeComponent();
            AddNearestObjectButton.Translate();
            EntriesLabel.Translate();
        }

        public List<int> TargetEntries
        {
            // Only entries above 0 are kept, so a piece that parses to 0 or a negative value is
            // dropped from the list.
            get { return EntriesTextBox.Text.Split(',').Select(Others.ParseInt).Where(entry => entry > 0).ToList(); }
            // A null list clears the text.
            set { EntriesTextBox.Text = string.Join(",", value ?? new List<int>()); }
        }

        /// <summary>
        /// Nothing runs in the background here.
        /// </summary>
        public void Close()
        {
        }

        private void AddNearestObjectButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var gameObject = ObjectManager.ObjectManager.GetNearestWoWGameObject(ObjectManager.ObjectManager.GetObjectWoWGameObject());
                // An entry already in the list is not added a second time.
                if (gameObject.IsValid && !TargetEntries.Contains(gameObject.Entry))
                    TargetEntries = TargetEntries.Concat(new[] {gameObject.Entry}).ToList();
            }
            catch (Exception ex)
            {
                Logging.WriteError("AddTargetUserControl > AddNearestObjectButton_Click(): " + ex, true);
            }
        }
    }
}
