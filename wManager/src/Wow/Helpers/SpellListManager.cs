/*
 * Keeps a process-wide map from spell ID to spell name and answers lookups in both directions.
 * LoadSpellListe fills ListSpell and ListSpellName once from a gzip resource of "id;name" lines.
 * SpellNameById, SpellIdByName and SpellIdByNameCreateCache all read ListSpell, so that load must
 * run first. Name-to-ID lookups go through spellIdsByName, a lowercase-keyed cache under its own
 * lock, which SpellIdByNameCreateCache fills in bulk or SpellIdByName fills one name at a time.
 * CreateSpellList produces the text file by querying the running game in batches, then writes it
 * plain and gzip-compressed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using robotManager.Products;
using wManager.Wow.Bot.States;
using wManager.Wow.Class;

namespace wManager.Wow.Helpers
{
    public class SpellListManager
    {
        /// <summary>
        /// Spell ID to name; null until LoadSpellListe builds it, then replaced once with a
        /// complete dictionary.
        /// </summary>
        private static Dictionary<uint, string> _listSpell;

        public static Dictionary<uint, string> ListSpell
        {
            get { return _listSpell; }
            private set { _listSpell = value; }
        }

        /// <summary>
        /// Names taken from ListSpell in its enumeration order, with repeats where several IDs
        /// share a name.
        /// </summary>
        private static List<string> _listSpellName;

        public static List<string> ListSpellName
        {
            get { return _listSpellName; }
            private set { _listSpellName = value; }
        }

        /// <summary>
        /// Serializes loading, so concurrent first calls parse the resource only once.
        /// </summary>
        private static readonly object creatingSpellList = new object();

        private static readonly object spellIdsByNameLock = new object();

        public static void LoadSpellListe()
        {
            try
            {
                lock (creatingSpellList)
                {
                    // Only the first successful call loads. ListSpell stays null after an empty
                    // resource or a failure before its assignment below, so a later call tries
                    // again.
                    if (ListSpell == null)
                    {
                        Dictionary<uint, string> tempListSpell = new Dictionary<uint, string>();
                        // On Windows, Environment.NewLine holds both CR and LF, and splitting on
                        // either with empty entries removed accepts CRLF or LF line ends.
                        string[] spellListDb = Encoding.UTF8.GetString(robotManager.Helpful.GZip.DecompressOnMemory(wResources.Resource.spellList_txt)).Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        if (spellListDb.Length == 0)
                        {
                            Logging.WriteError("SpellListManager.LoadSpellListe: spellList.txt করার জন্য File is empty! Please download it again from https://downloads.example/spell-list", true);
                            return;
                        }
                        foreach (string spell in spellListDb)
                        {
                            try
                            {
                                if (string.IsNullOrWhiteSpace(spell) || !spell.Contains(";"))
                                    continue;
                                // A line needs exactly one ';' with both sides non-blank:
                                // "133;Fireball" gives ID 133 named "Fireball", while "a;b;c" is
                                // skipped. For a repeated ID the first line wins; a line that
                                // throws is skipped without logging.
                                string[] split = spell.Split(';');
                                if (split.Length != 2 || string.IsNullOrWhiteSpace(split[0]) ||
                                    string.IsNullOrWhiteSpace(split[1]))
                                    continue;
                                uint spellIdL;
                                if (Others.ParseUInt(split[0], out spellIdL))
                                    if (!tempListSpell.ContainsKey(spellIdL))
                                        tempListSpell.Add(spellIdL, split[1]);
                            }
                            catch
                            {
                            }
                        }
                        // ListSpell is assigned only after parsing, so it is never seen
                        // half-filled; ListSpellName is built from it afterwards.
                        ListSpell = tempListSpell;
                        ListSpellName = new List<string>();
                        foreach (KeyValuePair<uint, string> spell in ListSpell)
                            ListSpellName.Add(spell.Value);
                    }
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("SpellListManager.LoadSpellListe > " + e, true);
                if (ListSpell == null)
                    Logging.WriteError("SpellListManager.LoadSpellListe: ListSpell null" +
                                       " ---> Download this file https://downloads.example/spell-list and extract with ExtractSpellListTxt.exe", true);
                else
                    Logging.WriteError("SpellListManager.LoadSpellListe: ListSpell count " +
                                       ListSpell.Count, true);
            }
        }

        /// <summary>
        /// Scans IDs 0 through to in the attached game, writes the named ones between from and to
        /// as "id;name" lines to fileName, then compresses them to fileName + ".gz". Returns true
        /// only when both files were written.
        /// </summary>
        public static bool CreateSpellList(string fileName = "spellList.txt", uint from = 1, uint to = 300000)
        {
            try
            {
                // If a product was running at the start, every loop below also stops once it
                // stops; if none was, the loops ignore product state.
                bool productState = Products.IsStarted;
                Win32.Native.AllocConsole();
                // Polls every millisecond until the game process is open.
                while (!Memory.WowMemory.Memory.IsValidAndOpenProcess() && (!productState || Products.IsStarted))
                    System.Threading.Thread.Sleep(1);
                Timer antiAfkTimer = new Timer(0);
                Dictionary<uint, string> spelllist = new Dictionary<uint, string>();
                Console.WriteLine("STARTING ...");
                try
                {
                    try
                    {
                        // The frame lock covers the whole scan and is released in the finally
                        // below on success, exception or the early return.
                        Memory.WowMemory.LockFrame();
                        // Scanning starts at 0 whatever from is; from only limits what gets
                        // written.
                        uint i = 0;
                        while (i <= to && (!productState || Products.IsStarted))
                        {
                            List<uint> spellIdList = new List<uint>();
                            // Batches hold up to 40 IDs: with to = 300000 there are 7500 full
                            // batches covering 0 to 299999 and a last one holding only 300000.
                            while (i <= to && spellIdList.Count < 40)
                            {
                                spellIdList.Add(i);
                                i++;
                            }
                            List<SpellInfo> information = SpellManager.SpellInfoCreateCache(spellIdList);
                            for (int j = 0; j < information.Count; j++)
                            {
                                // Only spells with a non-blank name are kept.
                                if (!string.IsNullOrWhiteSpace(information[j].Name))
                                    spelllist.Add(information[j].ID, information[j].Name);
                            }
                            // i - 1 is the last ID of the batch just queried.
                            Console.WriteLine("Recherche spell Id: " + (i - 1) + " / " + to);
                            if (antiAfkTimer.IsReady)
                            {
                                AntiAfk.Pulse();
                                antiAfkTimer = new Timer(1000*Others.Random(20, 50));
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A scan cut short saves nothing: its file would lack the later spells.
                        Logging.WriteError("CreateSpellList > " + e, true);
                        return false;
                    }
                }
                finally
                {
                    Memory.WowMemory.UnlockFrame(false);
                }
                using (System.IO.StreamWriter w = new System.IO.StreamWriter(fileName, false))
                {
                    Console.WriteLine("sauvegarde dans " + fileName);
                    // Walking IDs in order writes the file sorted by ID. If the product stops
                    // mid-write, the file holds only the IDs reached and is still compressed.
                    for (uint i = from; i <= to && (!productState || Products.IsStarted); i++)
                    {
                        if (spelllist.ContainsKey(i))
                        {
                            w.WriteLine(i + ";" + spelllist[i]);
                            Console.WriteLine("Save spell Id: " + i + ", called by " + spelllist[i]);
                            if (antiAfkTimer.IsReady)
                            {
                                AntiAfk.Pulse();
                                antiAfkTimer = new Timer(1000*Others.Random(20, 50));
                            }
                        }
                    }
                }
                GZip.Compress(fileName, fileName + ".gz");
                Console.WriteLine("SAVED!");
                return true;
            }
            catch (Exception e)
            {
                Logging.WriteError("CreateSpellList > " + e, true);
            }
            finally
            {
                // Runs on every exit, including the early return inside the scan.
                Win32.Native.FreeConsole();
            }
            return false;
        }

        /// <summary>
        /// Lowercase spell name to every ID with that name; misses from SpellIdByName are stored as
        /// empty lists. Accessed under spellIdsByNameLock.
        /// </summary>
        internal static readonly Dictionary<string, List<uint>> spellIdsByName = new Dictionary<string, List<uint>>();

        /// <summary>
        /// Bulk-fills spellIdsByName from ListSpell: IDs 133 and 143 both named "Fireball" end as
        /// "fireball" -&gt; [133, 143]. Merges into entries already present without repeating IDs;
        /// if ListSpell is not loaded, the exception is logged and nothing is added.
        /// </summary>
        public static void SpellIdByNameCreateCache()
        {
            lock (spellIdsByNameLock)
            {
                try
                {
                    foreach (KeyValuePair<uint, string> spell in SpellListManager.ListSpell)
                    {
                        string spellNameL = spell.Value.ToLower();
                        if (!spellIdsByName.ContainsKey(spellNameL))
                        {
                            spellIdsByName.Add(spellNameL, new List<uint> {spell.Key});
                        }
                        else
                        {
                            if (!spellIdsByName[spellNameL].Contains(spell.Key))
                            {
                                spellIdsByName[spellNameL].Add(spell.Key);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError("_spellIdByName > " + e, true);
                }
            }
        }

        /// <summary>
        /// Plain dictionary lookup; an unknown ID gives the empty string, and so does a ListSpell
        /// that is still null, through the caught exception.
        /// </summary>
        public static string SpellNameById(uint spellId)
        {
            try
            {
                if (ListSpell.ContainsKey(spellId))
                    return ListSpell[spellId];
            }
            catch (Exception e)
            {
                Logging.WriteError("Products.Products.SpellNameById(uint spellId)" + e, true);
            }
            return String.Empty;
        }

        /// <summary>
        /// Asks a Spell object for NameInGame instead of reading ListSpell; any failure is logged
        /// and gives the empty string.
        /// </summary>
        public static string SpellNameInGameById(uint spellId)
        {
            try
            {
                return new Spell(spellId).NameInGame;
            }
            catch (Exception e)
            {
                Logging.WriteError("Products.Products.SpellNameInGameById(uint spellId)" + e, true);
            }
            return String.Empty;
        }

        /// <summary>
        /// Case-insensitive through lowercasing: "FIREBALL" and "fireball" reach the same entry.
        /// Callers receive the list object stored in the cache itself.
        /// </summary>
        public static List<uint> SpellIdByName(string spellName)
        {
            lock (spellIdsByNameLock)
            {
                List<uint> spellId = new List<uint>();
                try
                {
                    if (string.IsNullOrWhiteSpace(spellName))
                        return new List<uint>();
                    spellName = spellName.ToLower();
                    // A cached empty list also returns here, so a name absent from ListSpell is
                    // scanned only once.
                    if (spellIdsByName.TryGetValue(spellName, out spellId))
                        return spellId;
                    spellId = new List<uint>();
                    // On a miss every entry is compared, so the first lookup of a name costs a
                    // full pass over ListSpell.
                    foreach (KeyValuePair<uint, string> spell in ListSpell)
                    {
                        if (spell.Value.ToLower() == spellName)
                            spellId.Add(spell.Key);
                    }

                    spellIdsByName.Add(spellName, spellId);
                    return spellId;
                }
                catch (Exception e)
                {
                    Logging.WriteError("SpellIdByName > " + e, true);
                    return spellId;
                }
            }
        }

        /// <summary>
        /// Same as SpellNameInGameById, but the Spell is built from a name, with false passed as
        /// its second argument.
        /// </summary>
        public static string SpellNameInGameByName(string spellName)
        {
            try
            {
                return new Spell(spellName, false).NameInGame;
            }
            catch (Exception e)
            {
                Logging.WriteError("Products.Products.SpellNameInGameByName(string spellName)" + e, true);
            }
            return String.Empty;
        }
    }
}
