using System;
using System.Xml.Serialization;
using robotManager.Helpful;
using wManager.Wow.Enums;

namespace wManager.Wow.Class
{
    /// <summary>
    /// An NPC a profile names or the NPC scan found: who it is, where it stands, what it serves
    /// for and to which faction.
    /// </summary>
    [Serializable]
    public class Npc
    {
        public string Name { get; set; }
        public int Entry { get; set; }
        public Vector3 Position { get; set; } = new Vector3();
        public ContinentId ContinentId { get; set; }
        public NpcType Type { get; set; }
        public FactionType Faction { get; set; }
        public bool CanFlyTo { get; set; }

        /// <summary>
        /// The position's coordinates, as a quest profile gives them (not written to XML: Position
        /// holds them).
        /// </summary>
        [XmlIgnore]
        public float PosX { get => Position.X; set => Position.X = value; }

        [XmlIgnore]
        public float PosY { get => Position.Y; set => Position.Y = value; }

        [XmlIgnore]
        public float PosZ { get => Position.Z; set => Position.Z = value; }

        /// <summary>
        /// Known well enough to go to: a name, an entry, a place and what it serves for.
        /// </summary>
        public bool IsValid()
        {
            return !string.IsNullOrWhiteSpace(Name) && Entry > 0 && Position != null && Type != NpcType.None;
        }

        public override string ToString()
        {
            return Name + " (" + Entry + ", " + Type + ", " + Faction + ") at " + Position + " on " + ContinentId;
        }

        public enum NpcType
        {
            None,
            Vendor,
            Repair,
            AuctionHouse,
            Mailbox
        }

        public enum FactionType
        {
            Neutral,
            Alliance,
            Horde
        }
    }
}
