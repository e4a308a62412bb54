using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using robotManager;
using robotManager.Helpful;

namespace wManager.Wow.Helpers.FightClassCreator
{
    /// <summary>
    /// The fight-class creator: the spell rules of a fight class, each edited in a property grid,
    /// saved to and loaded from an XML file (in FightClasses\ by default).
    /// </summary>
    public class Creator : Form
    {
        private readonly ListBox _spellsListBox = new ListBox { Dock = DockStyle.Left, Width = 220, FormattingEnabled = true };
        private readonly PropertyGrid _spellPropertyGrid = new PropertyGrid { Dock = DockStyle.Fill };

        public List<FightClassSpell> FightClassSpells { get; private set; } = new List<FightClassSpell>();

        public Creator()
        {
            Text = Translate.Get("Fight class creator");
            ClientSize = new Size(720, 480);
            var buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            AddButton(buttonsPanel, "Add spell", (s, e) => AddSpell());
            AddButton(buttonsPanel, "Remove spell", (s, e) => RemoveSpell());
            AddButton(buttonsPanel, "Load", (s, e) => LoadFightClass(Others.DialogBoxOpenFile(FightClassesFolder, "Fight class (*.xml)|*.xml")));
            AddButton(buttonsPanel, "Save", (s, e) => SaveFightClass(Others.DialogBoxSaveFile(FightClassesFolder, "Fight class (*.xml)|*.xml")));
            _spellsListBox.Format += (s, e) => e.Value = ((FightClassSpell) e.ListItem).SpellNameWithDescription();
            _spellsListBox.SelectedIndexChanged += (s, e) => _spellPropertyGrid.SelectedObject = _spellsListBox.SelectedItem;
            _spellPropertyGrid.PropertyValueChanged += (s, e) => _spellsListBox.Refresh();
            Controls.Add(_spellPropertyGrid);
            Controls.Add(_spellsListBox);
            Controls.Add(buttonsPanel);
        }

        private static string FightClassesFolder
        {
            get { return Path.Combine(Others.GetCurrentDirectory, "FightClasses"); }
        }

        private static void AddButton(Control panel, string text, EventHandler click)
        {
            var button = new Button { Text = Translate.Get(text), AutoSize = true };
            button.Click += click;
            panel.Controls.Add(button);
        }

        private void AddSpell()
        {
            var spell = new FightClassSpell();
            FightClassSpells.Add(spell);
            _spellsListBox.Items.Add(spell);
            _spellsListBox.SelectedItem = spell;
        }

        private void RemoveSpell()
        {
            var spell = _spellsListBox.SelectedItem as FightClassSpell;
            if (spell == null)
                return;
            FightClassSpells.Remove(spell);
            _spellsListBox.Items.Remove(spell);
            _spellPropertyGrid.SelectedObject = null;
        }

        /// <summary>
        /// Writes the spell rules to the file; false when there is no path or it cannot be written.
        /// </summary>
        public bool SaveFightClass(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                    return false;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                return XmlSerializer.Serialize(path, FightClassSpells);
            }
            catch (Exception e)
            {
                Logging.WriteError("Creator > SaveFightClass(string path): " + e, true);
            }
            return false;
        }

        /// <summary>
        /// Shows the spell rules of the file; the rules shown stay when it cannot be read.
        /// </summary>
        public void LoadFightClass(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                    return;
                var spells = XmlSerializer.Deserialize<List<FightClassSpell>>(path);
                if (spells == null)
                    return;
                FightClassSpells = spells;
                _spellsListBox.Items.Clear();
                _spellsListBox.Items.AddRange(spells.ToArray());
                _spellPropertyGrid.SelectedObject = null;
            }
            catch (Exception e)
            {
                Logging.WriteError("Creator > LoadFightClass(string path): " + e, true);
            }
        }
    }
}
