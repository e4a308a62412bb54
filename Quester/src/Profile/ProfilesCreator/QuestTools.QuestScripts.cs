/*
 * Lists, one per line in the output box, the key of each quest loaded from the script files of the
 * Quests folder under the startup path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using wManager.Wow.Class;
using System.IO;
using System.Linq;
using QuestScripts;



namespace Quester.Profile.ProfilesCreator
{
    public partial class QuestTools : Form
    {
        private void ShowQuestKeys(object sender, EventArgs e)
        {
            // Cleared first so that a missing folder leaves the box empty.
            this.OutputBox.Text = "";
            string folder = Application.StartupPath + Path.DirectorySeparatorChar + "\\Quests";
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return;
            }
            // The loader compiles one script file: each C# or VB file of the folder is loaded.
            foreach (string file in Directory.GetFiles(folder, "*.cs").Concat(Directory.GetFiles(folder, "*.vb")))
            foreach (KeyValuePair<string, QuestClass> quest in QuestScriptLoader.LoadQuests(file))
            {
                // Each key ends with CRLF, so the text keeps a trailing line break.
                this.OutputBox.Text = this.OutputBox.Text + quest.Key + "\r\n";
            }
        }
    }
}
