/*
 * Handles the buttons of a Windows Forms tool window that looks up data and writes the results as
 * text into OutputBox. The data comes from the game object manager (your position, your target,
 * units and game objects matched by name) or from WebHelper (quest and NPC details by numeric id).
 * Most handlers follow the same pattern: start with an empty string, append lines only when valid
 * data is found, fall back to a message string if nothing was appended, then overwrite OutputBox.
 * The two distance delegates used for sorting are created on first use and kept on the form. The
 * profile editor opens on its own STA thread.
 */
namespace Quester.Profile.ProfilesCreator
{
    using robotManager.Helpful;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using wManager;
    using wManager.Wow;
    using wManager.Wow.ObjectManager;

    public partial class QuestTools : Form
    {
        /// <summary>
        /// Turns a raw name into letters only, optionally upper-casing the first letter and adding
        /// a prefix. Example with capitalize set and a cleaned name of "abc": Insert gives "Aabc",
        /// Remove(1, 1) drops the old lowercase "a" to give "Abc", then the table string is
        /// prepended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CleanName(string name, bool capitalize = false)
        {
            // A null or blank input returns an empty string at once, so the Replace calls below
            // never run on null.
            if (string.IsNullOrWhiteSpace(name))
            {
                return "";
            }
            name = WebHelper.KeepLetters(name.Replace(StringTable.PathSettings.nJ3oP6TQ2a(6692), "").Replace(StringTable.PathSettings.nJ3oP6TQ2a(6708), ""));
            // Cleaning can strip every character, and the capitalize branch reads name[0], which
            // would throw on an empty string, so this second check is needed.
            if (string.IsNullOrWhiteSpace(name))
            {
                return "";
            }
            if (capitalize)
            {
                name = name.Insert(0, name[0].ToString(CultureInfo.InvariantCulture).ToUpper());
                name = name.Remove(1, 1);
                name = name.Insert(0, StringTable.PathSettings.nJ3oP6TQ2a(6724));
            }
            return name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTargetPosition(object sender, EventArgs e)
        {
            string text = "";
            // When there is no valid target, text stays empty and the fallback message below is
            // shown.
            if (ObjectManager.Target.IsValid)
            {
                text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(17336), ObjectManager.Target.Entry, ObjectManager.Target.Name) + Environment.NewLine + Environment.NewLine;
                // Each coordinate is formatted with the invariant culture, so the decimal
                // separator is always a period whatever the user's locale is, before the table
                // replacement is applied.
                text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(17464), ObjectManager.Target.Position.X.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), ObjectManager.Target.Position.Y.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), ObjectManager.Target.Position.Z.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726))) + Environment.NewLine + Environment.NewLine;
            }
            // A single check covers every path that produced nothing, so each handler has just one
            // place that sets its "not found" message.
            if (string.IsNullOrWhiteSpace(text))
            {
                text = StringTable.PathSettings.nJ3oP6TQ2a(17556);
            }
            OutputBox.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ListGameObjectsByName(object sender, EventArgs e)
        {
            string text = "";
            if (!string.IsNullOrWhiteSpace(GameObjectNameBox.Text))
            {
                // The nearest match supplies the header line and gates the whole listing: if it is
                // not valid, nothing is listed and the fallback is shown.
                WoWGameObject nearestWoWGameObject = ObjectManager.GetNearestWoWGameObject(ObjectManager.GetWoWGameObjectByName(GameObjectNameBox.Text), true);
                if (nearestWoWGameObject.IsValid)
                {
                    text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(17650), nearestWoWGameObject.Entry, nearestWoWGameObject.Name) + Environment.NewLine + Environment.NewLine;
                    // The delegate is created on the first click and stored in a form field, so
                    // later clicks reuse it instead of allocating a new one.
                    if (GameObjectDistance == null)
                    {
                        GameObjectDistance = new Func<WoWGameObject, float>(GetDistanceTo);
                    }
                    // The name lookup runs a second time here and is sorted by ascending distance,
                    // so the nearest object is listed first, under the header.
                    foreach (WoWGameObject item in from k in ObjectManager.GetWoWGameObjectByName(GameObjectNameBox.Text)
                                                   orderby GameObjectDistance(k)
                                                   select k)
                    {
                        // Entries that are no longer valid are skipped without ending the listing.
                        if (!item.IsValid)
                        {
                            continue;
                        }
                        text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(17464), item.Position.X.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), item.Position.Y.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), item.Position.Z.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726))) + Environment.NewLine;
                    }
                }
            }
            if (string.IsNullOrWhiteSpace(text))
            {
                // The fallback echoes the typed name back, including when the box was blank.
                text = StringTable.PathSettings.nJ3oP6TQ2a(17792) + GameObjectNameBox.Text + StringTable.PathSettings.nJ3oP6TQ2a(17826);
            }
            OutputBox.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowQuestById(object sender, EventArgs e)
        {
            int questId;
            string text = "";
            // Text that is not a valid integer leaves text empty, so the fallback message is shown
            // and no web lookup is made.
            if (int.TryParse(QuestIdBox.Text, out questId))
            {
                QuestWebHelper.QuestDetails quest = WebHelper.LoadQuestDetails(questId);
                // A template string gets each placeholder token replaced by a quest field. The
                // name is used twice: once cleaned by CleanName without capitalizing, and once raw
                // between two copies of the same table string. A null Notes becomes an empty
                // string, and string.Concat also turns a null argument into an empty string.
                text += StringTable.PathSettings.nJ3oP6TQ2a(17918)
                    .Replace(StringTable.PathSettings.nJ3oP6TQ2a(18554), CleanName(quest.Name, false))
                    .Replace(StringTable.PathSettings.nJ3oP6TQ2a(18580), quest.Id.ToString())
                    .Replace(StringTable.PathSettings.nJ3oP6TQ2a(18602), quest.Kind)
                    .Replace(StringTable.PathSettings.nJ3oP6TQ2a(18618), StringTable.PathSettings.nJ3oP6TQ2a(5138) + quest.Name + StringTable.PathSettings.nJ3oP6TQ2a(5138))
                    .Replace(StringTable.PathSettings.nJ3oP6TQ2a(18654), quest.ObjectiveCount1.ToString())
                    .Replace(StringTable.PathSettings.nJ3oP6TQ2a(18670), string.Concat(quest.ObjectiveCount2))
                    .Replace(StringTable.PathSettings.nJ3oP6TQ2a(18686), string.Concat(quest.ObjectiveCount3))
                    .Replace(StringTable.PathSettings.nJ3oP6TQ2a(18702), quest.ObjectiveCount4.ToString())
                    .Replace(StringTable.PathSettings.nJ3oP6TQ2a(18718), quest.Notes ?? "");
            }
            if (string.IsNullOrWhiteSpace(text))
            {
                text = StringTable.PathSettings.nJ3oP6TQ2a(18742);
            }
            OutputBox.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowNpcDetails(object sender, EventArgs e)
        {
            int npcId;
            string text = "";
            if (int.TryParse(NpcIdBox.Text, out npcId))
            {
                QuestWebHelper.NpcInfo npc = WebHelper.LoadNpcInfo(npcId);
                // The NPC text is built in sections: an id and name header, a heading with one
                // line per quest the NPC starts, a separator, a heading with one line per quest it
                // ends, and finally the position.
                text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(18804), npc.Id, npc.Name) + Environment.NewLine;
                text = text + StringTable.PathSettings.nJ3oP6TQ2a(18914) + Environment.NewLine;
                foreach (int id in npc.StartQuestIds)
                {
                    // The same per-id format is used for both quest lists, so both lists look the
                    // same.
                    text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(18958), id) + Environment.NewLine;
                }
                text = text + StringTable.PathSettings.nJ3oP6TQ2a(19006) + Environment.NewLine;
                text = text + StringTable.PathSettings.nJ3oP6TQ2a(19052) + Environment.NewLine;
                foreach (int id in npc.EndQuestIds)
                {
                    text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(18958), id) + Environment.NewLine;
                }
                text = text + StringTable.PathSettings.nJ3oP6TQ2a(19096) + Environment.NewLine;
                // The position uses a different format string from the target and object listings,
                // but each coordinate gets the same invariant formatting and replacement.
                text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(19142), npc.Position.X.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), npc.Position.Y.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), npc.Position.Z.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726))) + Environment.NewLine;
                text = text + StringTable.PathSettings.nJ3oP6TQ2a(19308) + Environment.NewLine;
            }
            if (string.IsNullOrWhiteSpace(text))
            {
                text = StringTable.PathSettings.nJ3oP6TQ2a(19342);
            }
            OutputBox.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowMyPosition(object sender, EventArgs e)
        {
            // There is no validity check or fallback, so each click overwrites OutputBox with the
            // player's current coordinates.
            OutputBox.Text = string.Format(StringTable.PathSettings.nJ3oP6TQ2a(17464), ObjectManager.Me.Position.X.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), ObjectManager.Me.Position.Y.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), ObjectManager.Me.Position.Z.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726))) + Environment.NewLine + Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ListUnitsByName(object sender, EventArgs e)
        {
            string text = "";
            // Matches the game-object lookup step for step, but it searches units using
            // FilterTextBox and keeps its own cached UnitDistance delegate.
            if (!string.IsNullOrWhiteSpace(FilterTextBox.Text))
            {
                WoWUnit nearestWoWUnit = ObjectManager.GetNearestWoWUnit(ObjectManager.GetWoWUnitByName(FilterTextBox.Text), true);
                if (nearestWoWUnit.IsValid)
                {
                    text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(19400), nearestWoWUnit.Entry, nearestWoWUnit.Name) + Environment.NewLine + Environment.NewLine;
                    if (UnitDistance == null)
                    {
                        // Created once and stored, like GameObjectDistance; this one takes a
                        // WoWUnit.
                        UnitDistance = new Func<WoWUnit, float>(GetDistanceTo);
                    }
                    foreach (WoWUnit item in from k in ObjectManager.GetWoWUnitByName(FilterTextBox.Text)
                                             orderby UnitDistance(k)
                                             select k)
                    {
                        if (!item.IsValid)
                        {
                            continue;
                        }
                        text = text + string.Format(StringTable.PathSettings.nJ3oP6TQ2a(17464), item.Position.X.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), item.Position.Y.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726)), item.Position.Z.ToString(CultureInfo.InvariantCulture).Replace(StringTable.PathSettings.nJ3oP6TQ2a(5720), StringTable.PathSettings.nJ3oP6TQ2a(5726))) + Environment.NewLine;
                    }
                }
            }
            if (string.IsNullOrWhiteSpace(text))
            {
                text = StringTable.PathSettings.nJ3oP6TQ2a(19530) + FilterTextBox.Text + StringTable.PathSettings.nJ3oP6TQ2a(19576);
            }
            OutputBox.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenProfileEditor(object sender, EventArgs e)
        {
            // The editor runs on a new thread with its own message loop, so this window stays
            // usable while the editor is open.
            Thread thread = new Thread(new ThreadStart(RunProfileEditor));
            thread.Name = StringTable.PathSettings.nJ3oP6TQ2a(19680);
            // Windows Forms needs a single-threaded apartment, and the apartment state can only be
            // set before Start, so this call must stay before thread.Start().
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RunProfileEditor()
        {
            // ShowDialog blocks this worker thread until the editor closes, and then the thread
            // ends. The thread is a foreground thread by default, so while the editor is open it
            // also keeps the process alive.
            new ProfileEditor().ShowDialog();
        }
    }
}
