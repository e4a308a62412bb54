using System;
using robotManager.Helpful;
using wManager.Wow.Enums;

namespace wManager.Wow.Class
{
    /// <summary>
    /// An NPC a profile names: who it is, where it stands and what it serves for.
    /// </summary>
    [Serializable]
    public class Npc
    {
        public string Name { get; set; }
        public int Entry { get; set; }
        public Vector3 Position { get; set; }
        public ContinentId ContinentId { get; set; }
        public NpcType Type { get; set; }

        public enum NpcType
        {
            None,
            Vendor,
            Repair,
            AuctionHouse,
            Mailbox
        }
    }
}
