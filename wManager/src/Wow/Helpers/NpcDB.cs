using System;
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Class;
using wManager.Wow.Enums;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The NPCs found in the game (vendors, repairers, auctioneers, mailboxes), kept in
    /// Data\NpcDB.xml.
    /// </summary>
    public static class NpcDB
    {
        private static readonly object _lock = new object();
        private static List<Npc> _listNpc;

        public static string FilePath => Others.GetCurrentDirectory + @"\Data\NpcDB.xml";

        public static List<Npc> ListNpc
        {
            get
            {
                lock (_lock)
                {
                    if (_listNpc == null)
                        _listNpc = (Others.ExistFile(FilePath) ? XmlSerializer.Deserialize<List<Npc>>(FilePath) : null) ?? new List<Npc>();
                    return _listNpc;
                }
            }
        }

        public static void AddNpc(Npc npc)
        {
            try
            {
                lock (_lock)
                {
                    ListNpc.Add(npc);
                    XmlSerializer.Serialize(FilePath, ListNpc);
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("NpcDB > AddNpc(Npc npc): " + e, true);
            }
        }

        /// <summary>
        /// An NPC of that entry and faction is known within 10 yards of the position on that continent.
        /// </summary>
        public static bool NpcSimilarExist(ContinentId continentId, int entry, Vector3 position, Npc.FactionType faction)
        {
            lock (_lock)
                return ListNpc.Exists(n => n.ContinentId == continentId && n.Entry == entry && n.Faction == faction &&
                                           n.Position != null && n.Position.DistanceTo(position) < 10);
        }
    }
}
