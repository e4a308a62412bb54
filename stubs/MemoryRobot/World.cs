// Stand-in for the game client: the world file (XML, path in the environment variable GAME_WORLD)
// that the stand-in game is loaded from. Only what the program reads or asks of the game.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace MemoryRobot
{
    [XmlRoot("World")]
    public class World
    {
        [XmlAttribute] public int ProcessId;
        [XmlAttribute] public bool InGame = true;
        [XmlAttribute] public int ContinentId;
        [XmlAttribute] public string ContinentName = "Azeroth";
        [XmlAttribute] public string Realm = "";
        [XmlAttribute] public int Latency = 50;
        [XmlAttribute] public float StepPerTick = 2;
        [XmlAttribute] public bool Flyable;
        [XmlAttribute] public string InstanceType = "none"; // as IsInInstance says it: none, pvp, arena, party, raid
        public float GroundZ; // the height of the flat, open ground (an element: <GroundZ>10</GroundZ>)
        public WorldPlayer Me = new WorldPlayer();
        [XmlElement("Unit")] public List<WorldUnit> Units = new List<WorldUnit>();
        [XmlElement("Player")] public List<WorldUnit> Players = new List<WorldUnit>();
        [XmlElement("GameObject")] public List<WorldObject> GameObjects = new List<WorldObject>();
        [XmlElement("CVar")] public List<WorldCVar> CVars = new List<WorldCVar>();
        [XmlElement("Quest")] public List<WorldQuest> Quests = new List<WorldQuest>();

        public static World Load(string path)
        {
            using (var reader = new StreamReader(path))
                return (World) new XmlSerializer(typeof(World)).Deserialize(reader);
        }
    }

    /// <summary>
    /// A quest: given by the unit of entry Giver, handed in to the unit of entry Ender; InLog while
    /// the player has it, Done once handed in.
    /// </summary>
    public class WorldQuest
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public int Level = 1;
        [XmlAttribute] public int Giver;
        [XmlAttribute] public int Ender;
        [XmlAttribute] public bool InLog;
        [XmlAttribute] public bool Done;
        [XmlAttribute] public int TimeLimit; // seconds; 0: not timed
        [XmlIgnore] public DateTime Accepted;
        [XmlElement("Objective")] public List<WorldObjective> Objectives = new List<WorldObjective>();

        public bool Complete
        {
            get { return Objectives.TrueForAll(o => o.Have >= o.Count); }
        }
    }

    /// <summary>
    /// Kill Count units, or use Count game objects, of that entry.
    /// </summary>
    public class WorldObjective
    {
        [XmlAttribute] public int Entry;
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public int Count = 1;
        [XmlAttribute] public int Have;
    }

    public class WorldCVar
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public string Value = "";
    }

    public class WorldObject
    {
        [XmlIgnore] public ulong Guid;
        [XmlAttribute] public int Entry;
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public float X;
        [XmlAttribute] public float Y;
        [XmlAttribute] public float Z;
        [XmlAttribute] public int Type; // game object type (19: mailbox, 3: chest, ...)
        public WorldItem Gives; // what gathering it (a herb, a vein) puts in the bags
    }

    public class WorldUnit : WorldObject
    {
        [XmlAttribute] public int Level = 1;
        [XmlAttribute] public int Health = 100;
        [XmlAttribute] public int MaxHealth = 100;
        [XmlAttribute] public int Faction = 35; // faction template
        [XmlAttribute] public int Reaction = 4; // to the player: 1 hostile, 3 neutral, 4 friendly
        [XmlAttribute] public bool Lootable;
        [XmlAttribute] public int NpcFlags; // 0x80 vendor, 0x1000 repair, 0x200000 auctioneer, 0x2 quest giver
        [XmlAttribute] public bool Mounted;
        [XmlAttribute] public bool Flying;
        [XmlAttribute] public bool InCombat;
        [XmlAttribute] public bool PartyLeader;
        [XmlAttribute] public bool InParty;
        [XmlElement("Waypoint")] public List<WorldWaypoint> Route = new List<WorldWaypoint>(); // walked once, in order
        [XmlIgnore] public int RouteIndex;
        [XmlIgnore] public ulong Target;
        [XmlIgnore] public int CastingSpellId;
        [XmlIgnore] public DateTime CastEnd;
        [XmlElement("Spell")] public List<WorldSpell> Spells = new List<WorldSpell>(); // a trainer's: what it teaches
        [XmlElement("BattlePet")] public List<WorldBattlePet> BattlePets = new List<WorldBattlePet>(); // the player's pets (the first three fight), or a wild pet's team
    }

    public class WorldPlayer : WorldUnit
    {
        [XmlAttribute] public string Class = "Warrior";
        [XmlAttribute] public string Race = "Human";
        [XmlAttribute] public string FactionGroup = "Alliance";
        [XmlIgnore] public bool Attacking; // auto-attack on its target
        [XmlIgnore] public bool Ghost; // released its spirit
        [XmlAttribute] public int TalentPoints; // unspent
        [XmlIgnore] public List<int> Talents = new List<int>(); // learned
        [XmlElement("Bag")] public List<WorldBag> Bags = new List<WorldBag>();
        [XmlElement("Skill")] public List<WorldSkill> Skills = new List<WorldSkill>();
        [XmlElement("Rune")] public List<WorldRune> Runes = new List<WorldRune>();
    }

    /// <summary>
    /// A Death Knight rune: its type (1 blood, 2 unholy, 3 frost, 4 death) and the seconds of
    /// cooldown it has left when the game starts.
    /// </summary>
    public class WorldRune
    {
        [XmlAttribute] public int Type = 1;
        [XmlAttribute] public int Cooldown;
    }

    /// <summary>
    /// A point of a unit's route; the unit rides (Mounted) or walks from there on.
    /// </summary>
    public class WorldWaypoint
    {
        [XmlAttribute] public float X;
        [XmlAttribute] public float Y;
        [XmlAttribute] public float Z;
        [XmlAttribute] public bool Mounted;
    }

    public class WorldSpell
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public int CastTimeMs;
        [XmlAttribute] public bool Mount; // casting it mounts the player
        [XmlAttribute] public bool OnItem; // cast on the bag item used next (milling, prospecting)
    }

    public class WorldBattlePet
    {
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public int Species;
        [XmlAttribute] public int Quality = 2; // 1 poor to 4 rare
        [XmlAttribute] public int Health = 100;
        [XmlAttribute] public int MaxHealth = 100;
        [XmlAttribute] public int Power = 20; // what each of its abilities hits for
    }

    public class WorldSkill
    {
        [XmlAttribute] public int Id;
        [XmlAttribute] public int Value;
        [XmlAttribute] public int Max;
    }

    /// <summary>
    /// Bag 0 is the backpack (16 slots); bags 1 to 4 are containers in the player's bag slots.
    /// </summary>
    public class WorldBag
    {
        [XmlIgnore] public ulong Guid;
        [XmlAttribute] public int Entry;
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public int Slots = 16;
        [XmlElement("Item")] public List<WorldItem> Items = new List<WorldItem>();
    }

    public class WorldItem
    {
        [XmlIgnore] public ulong Guid;
        [XmlAttribute] public int Entry;
        [XmlAttribute] public string Name = "";
        [XmlAttribute] public int Count = 1;
        [XmlAttribute] public int Quality = 1;
        [XmlAttribute] public int Level = 1;
        [XmlAttribute] public int MinLevel;
        [XmlAttribute] public string ItemType = "Trade Goods";
        [XmlAttribute] public string SubType = "";
        [XmlAttribute] public int StackSize = 20;
        [XmlAttribute] public string EquipLoc = "";
        [XmlAttribute] public int SellPrice;
        [XmlAttribute] public int Durability;
        [XmlAttribute] public int MaxDurability;
        public WorldItem Gives; // what a spell cast on five of it (milling, prospecting) adds to the bags
    }
}
