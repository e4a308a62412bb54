/*
 * Reads a unit's state from the game's memory on each access, with nothing cached: descriptor
 * fields through ReadInt32, ReadUInt64 and GetDescriptorAddress, and the movement flags and
 * casting spell id at fixed offsets from BaseAddress. Flags are decoded by masking, and derived
 * properties build on one another: Position depends on IsFlying and IsSwimming, IsAttackable on
 * IsAlive and Reaction. The getters that check BaseAddress give 0 or false for a unit at address
 * 0.
 */
using System;
using robotManager.Helpful;
using wManager.Wow.Enums;
using wManager.Wow.Patchables;
using static wManager.Wow.Patchables.Descriptors;

namespace wManager.Wow.ObjectManager
{
    public class WoWUnit : WoWObject
    {
        public WoWUnit(uint address)
            : base(address)
        {
        }

        protected int ReadInt32(UnitFields field)
        {
            return Memory.WowMemory.Memory.ReadInt32(GetDescriptorAddress((uint) field));
        }

        protected ulong ReadUInt64(UnitFields field)
        {
            return Memory.WowMemory.Memory.ReadUInt64(GetDescriptorAddress((uint) field));
        }

        private uint MovementFlags
        {
            // This gives 0 at address 0, so IsFlying, IsSwimming and GetMove are then false.
            get { return BaseAddress == 0 ? 0 : Memory.WowMemory.Memory.ReadUInt32(BaseAddress + (uint) Addresses.ObjectBase.movementFlags); }
        }

        public override Vector3 Position
        {
            // When both flags are set, "Fly" wins over "Swimming".
            get { return ReadPosition(IsFlying ? "Fly" : IsSwimming ? "Swimming" : "None"); }
        }

        public override string Name
        {
            get { return ReadName(); }
        }

        public override float GetDistance
        {
            get { return Position.DistanceTo(ObjectManager.Me.Position); }
        }

        public float GetDistance2D
        {
            get { return Position.DistanceTo2D(ObjectManager.Me.Position); }
        }

        public int Health => ReadInt32(UnitFields.Health);
        public int MaxHealth => ReadInt32(UnitFields.MaxHealth);
        /// <summary>
        /// For example, 350 of 700 health gives 50. A MaxHealth of 0 gives 0 instead of a division
        /// by zero.
        /// </summary>
        public double HealthPercent => MaxHealth > 0 ? Health * 100.0 / MaxHealth : 0;
        public int Level => ReadInt32(UnitFields.Level);
        public int Faction => ReadInt32(UnitFields.FactionTemplate);
        public ulong Target => ReadUInt64(UnitFields.Target);
        public ulong CreatedBy => ReadUInt64(UnitFields.CreatedBy);
        public WoWUnitReaction Reaction => (WoWUnitReaction) ReadInt32(UnitFields.Reaction);
        public UnitNPCFlags NpcFlags => (UnitNPCFlags) ReadInt32(UnitFields.NpcFlags);
        public bool IsNpcWildPets => (NpcFlags & UnitNPCFlags.WildBattlePet) != 0;
        /// <summary>
        /// A unit is dead when its health is 0 or less, or when the Dead dynamic flag is set. At
        /// address 0, both IsDead and IsAlive are false.
        /// </summary>
        public bool IsDead => BaseAddress != 0 && (Health <= 0 || (ReadInt32(UnitFields.DynamicFlags) & (int) UnitDynamicFlags.Dead) != 0);
        public bool IsAlive => BaseAddress != 0 && !IsDead;
        public bool IsLootable => (ReadInt32(UnitFields.DynamicFlags) & (int) UnitDynamicFlags.Lootable) != 0;
        public bool InCombatFlagOnly => (ReadInt32(UnitFields.Flags) & (int) UnitFlags.InCombat) != 0;
        public bool InCombat => InCombatFlagOnly;
        public bool NotSelectable => (ReadInt32(UnitFields.Flags) & (int) UnitFlags.NotSelectable) != 0;
        /// <summary>
        /// This relies on the numeric order of WoWUnitReaction: Neutral and every value below it
        /// can be attacked.
        /// </summary>
        public bool IsAttackable => IsAlive && !NotSelectable && Reaction <= WoWUnitReaction.Neutral;
        /// <summary>
        /// Any mount display id above 0 counts as mounted.
        /// </summary>
        public bool IsMounted => ReadInt32(UnitFields.MountDisplayId) > 0;
        public bool IsFlying => (MovementFlags & (uint) Addresses.MovementFlags.Flying) != 0;
        public bool IsSwimming => (MovementFlags & (uint) Addresses.MovementFlags.Swimming) != 0;
        public bool GetMove => (MovementFlags & (uint) Addresses.MovementFlags.Moving) != 0;
        public int CastingSpellId => BaseAddress == 0 ? 0 : Memory.WowMemory.Memory.ReadInt32(BaseAddress + (uint) Addresses.ObjectBase.castingSpellId);
        /// <summary>
        /// This is virtual so that WoWLocalPlayer can add ForceIsCast to it.
        /// </summary>
        public virtual bool IsCast => CastingSpellId > 0;
        public bool IsNpcVendor => (NpcFlags & UnitNPCFlags.Vendor) != 0;
        public bool IsNpcVendorFood => (NpcFlags & UnitNPCFlags.VendorFood) != 0;
        public bool IsNpcRepair => (NpcFlags & UnitNPCFlags.Repair) != 0;
        public bool IsAuctioneer => (NpcFlags & UnitNPCFlags.Auctioneer) != 0;
        public bool IsNpcQuestGiver => (NpcFlags & UnitNPCFlags.QuestGiver) != 0;
        public bool IsOutdoors => BaseAddress != 0 && Memory.WowMemory.Memory.ReadInt32(BaseAddress + (uint) Addresses.ObjectBase.isOutdoors) != 0;

        /// <summary>
        /// How near the player must be to interact with it.
        /// </summary>
        public float InteractDistance => 5f;

        public uint GetDescriptorAddress(UnitFields field)
        {
            return GetDescriptorAddress(BaseAddress, (uint) field);
        }
    }
}
