namespace wManager.Wow.Patchables
{
    /// <summary>
    /// Where the game client keeps what the program reads and calls. The numbers are this
    /// project's own; the game stand-in (stubs/MemoryRobot, Layout.cs) lays its memory out at the
    /// same ones.
    /// </summary>
    public static class Addresses
    {
        public enum ObjectManager : uint
        {
            clientConnection = 0x400000, // pointer to the object manager
            firstObject = 0x0, // from the object manager
            localGuid = 0x8, // from the object manager
            objectGuid = 0x18, // from an object
            nextObject = 0x20, // from an object
        }

        public enum GameInfo : uint
        {
            isInGame = 0x400010,
            isLoading = 0x400014,
            continentId = 0x400018,
            continentNamePointer = 0x40001C,
            targetGuid = 0x400020,
            lastHardwareAction = 0x400024, // tick count of the last key or mouse action; the game goes away (AFK) when it is old
        }

        public enum ObjectBase : uint
        {
            positionX = 0x40,
            positionY = 0x44,
            positionZ = 0x48,
            rotation = 0x4C,
            namePointer = 0x50,
            movementFlags = 0x58,
            castingSpellId = 0x5C,
            isOutdoors = 0x60, // 1 when the object stands outdoors
            modelNamePointer = 0x64, // a game object's model file name
            isMDXCollidable = 0x68, // 1 when a game object's model collides
            matrix = 0x70, // a game object's place and turn: 16 floats, row by row
        }

        public enum ClickToMove : uint
        {
            CTM_X = 0x400100,
            CTM_Y = 0x400104,
            CTM_Z = 0x400108,
            CTM_Action = 0x40010C,
            CTM_GUID = 0x400110,
            CTM_Distance = 0x400118,
        }

        /// <summary>
        /// Game functions, run on the game's main thread through WowMemory.
        /// </summary>
        public enum FunctionWow : uint
        {
            FrameScript_ExecuteBuffer = 0x401000,
            FrameScript_GetLocalizedText = 0x401010,
            CGGameObject_C__Interact = 0x401020,
            Spell_C__HandleTerrainClick = 0x401100, // a click on the ground at the 3 floats given, for the spell or item waiting for one
            CGWorldFrame__Intersect = 0x401030, // (start, end: 3 floats each, flags) -> 1 when hit
        }

        /// <summary>
        /// Client tables: a header each (DBCStruct.WoWClientDB), read through DBC&lt;T&gt;.
        /// </summary>
        public enum ClientDb : uint
        {
            Spell = 0x402000, // 12-byte rows: id, name (pointer to UTF-8 text), cast time in ms
        }

        [System.Flags]
        public enum MovementFlags : uint
        {
            Moving = 0x1,
            Swimming = 0x200000,
            Flying = 0x1000000,
        }
    }

    /// <summary>
    /// Byte offsets of the fields from an object's descriptor block (object + 0x8).
    /// </summary>
    public static class Descriptors
    {
        public enum ObjectFields : uint
        {
            Guid = 0x0,
            Type = 0x8,
            EntryID = 0xC,
            Scale = 0x10,
        }

        /// <summary>
        /// A container's slots (item guids, 8 bytes each) start at 0x18, as WoWContainer reads them.
        /// </summary>
        public enum ItemFields : uint
        {
            Owner = 0x140,
            ContainedIn = 0x148,
            StackCount = 0x150,
            Durability = 0x154,
            MaxDurability = 0x158,
        }

        public enum ContainerFields : uint
        {
            NumSlots = 0x15C,
        }

        public enum CorpseFields : uint
        {
            Owner = 0x18,
        }

        public enum UnitFields : uint
        {
            Target = 0x18,
            CreatedBy = 0x20,
            SummonedBy = 0x28,
            Health = 0x30,
            MaxHealth = 0x34,
            Power = 0x38,
            MaxPower = 0x3C,
            Level = 0x40,
            FactionTemplate = 0x44,
            Flags = 0x48,
            DynamicFlags = 0x4C,
            NpcFlags = 0x50,
            MountDisplayId = 0x54,
            Reaction = 0x58, // to the local player, a WoWUnitReaction
        }

        [System.Flags]
        public enum UnitFlags : uint
        {
            NotSelectable = 0x2000000,
            InCombat = 0x80000,
        }

        [System.Flags]
        public enum UnitDynamicFlags : uint
        {
            Lootable = 0x1,
            Dead = 0x20,
        }

        [System.Flags]
        public enum UnitNPCFlags : uint
        {
            Gossip = 0x1,
            QuestGiver = 0x2,
            ClassTrainer = 0x20,
            Vendor = 0x80,
            VendorFood = 0x200,
            Repair = 0x1000,
            Auctioneer = 0x200000,
            WildBattlePet = 0x40000000,
        }

        /// <summary>
        /// InvSlots: 39 item guids (19 worn, 4 bags, 16 in the backpack); SkillInfo11: 12-byte
        /// entries (id, value at +4, max at +6).
        /// </summary>
        public enum PlayerFields : uint
        {
            InvSlots = 0x100,
            SkillInfo11 = 0x300,
        }

        public enum GameObjectFields : uint
        {
            CreatedBy = 0x18,
            DisplayId = 0x20,
            Flags = 0x24,
            GOType = 0x28,
        }
    }
}
