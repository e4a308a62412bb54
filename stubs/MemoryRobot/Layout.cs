// Stand-in for the game client: where it keeps what the program reads. The same numbers as
// wManager's Patchables (this project's own numbers; both sides agree).
namespace MemoryRobot
{
    internal static class Layout
    {
        public const uint ImageBase = 0x400000;
        public const int ImageSize = 0x1000000;

        // Globals
        public const uint ClientConnection = 0x400000;
        public const uint IsInGame = 0x400010;
        public const uint IsLoading = 0x400014;
        public const uint ContinentId = 0x400018;
        public const uint ContinentNamePointer = 0x40001C;
        public const uint TargetGuid = 0x400020;
        public const uint CtmX = 0x400100, CtmY = 0x400104, CtmZ = 0x400108, CtmAction = 0x40010C, CtmGuid = 0x400110, CtmDistance = 0x400118;

        // Game functions, called through Memory.CallFunction
        public const uint FrameScriptExecuteBuffer = 0x401000;
        public const uint FrameScriptGetLocalizedText = 0x401010;
        public const uint Interact = 0x401020;
        public const uint HandleTerrainClick = 0x401100;
        public const uint Intersect = 0x401030;
        public const uint HitTestGround = 0x100;

        // Object manager and objects
        public const uint ObjectManager = 0x410000;
        public const uint FirstObject = 0x0, LocalGuid = 0x8;
        public const uint Objects = 0x500000, ObjectSize = 0x100;
        public const uint DescriptorBlocks = 0x800000, DescriptorSize = 0x1000;
        public const uint Strings = 0xC00000;
        public const uint Scratch = 0xE00000;

        // From an object
        public const uint Descriptor = 0x8, Type = 0x14, Guid = 0x18, Next = 0x20;
        public const uint X = 0x40, Y = 0x44, Z = 0x48, Facing = 0x4C, NamePointer = 0x50, MovementFlags = 0x58, CastingSpellId = 0x5C, Outdoors = 0x60;
        public const uint MoveFlagMoving = 0x1, MoveFlagSwimming = 0x200000, MoveFlagFlying = 0x1000000;

        // Object types
        public const int TypeItem = 1, TypeContainer = 2, TypeUnit = 3, TypePlayer = 4, TypeGameObject = 5, TypeCorpse = 7;

        // Descriptor fields (byte offsets)
        public const uint FieldGuid = 0x0, FieldType = 0x8, FieldEntry = 0xC, FieldScale = 0x10;
        public const uint ContainerSlots = 0x18;
        public const uint ItemOwner = 0x140, ItemContainedIn = 0x148, ItemStackCount = 0x150, ItemDurability = 0x154, ItemMaxDurability = 0x158, ContainerNumSlots = 0x15C;
        public const uint UnitTarget = 0x18, UnitCreatedBy = 0x20, UnitSummonedBy = 0x28, UnitHealth = 0x30, UnitMaxHealth = 0x34, UnitPower = 0x38, UnitMaxPower = 0x3C,
            UnitLevel = 0x40, UnitFactionTemplate = 0x44, UnitFlags = 0x48, UnitDynamicFlags = 0x4C, UnitNpcFlags = 0x50, UnitMountDisplayId = 0x54, UnitReaction = 0x58;
        public const uint PlayerInvSlots = 0x100, PlayerSkillInfo = 0x300;
        public const uint GameObjectCreatedBy = 0x18, GameObjectDisplayId = 0x20, GameObjectFlags = 0x24, GameObjectType = 0x28;

        public const uint UnitFlagInCombat = 0x80000, DynamicFlagLootable = 0x1, DynamicFlagDead = 0x20;
    }
}
