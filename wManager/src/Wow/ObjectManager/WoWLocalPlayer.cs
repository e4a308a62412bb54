/*
 * Adds to the player wrapper what only the program's own character has: the guids in its inventory
 * slots, read from its descriptor block, and facts asked of the game through Lua (class, faction,
 * outdoors, taxi, pet battle). ObjectManager keeps a single instance as Me and moves its address
 * on each refresh. ForceIsCast lets the program's code mark a cast before the game reports one,
 * and IsCast, which Usefuls.WaitIsCasting polls, honours it.
 */
using System;
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using static wManager.Wow.Patchables.Descriptors;

namespace wManager.Wow.ObjectManager
{
    /// <summary>
    /// The player the program plays (ObjectManager.Me).
    /// </summary>
    public class WoWLocalPlayer : WoWPlayer
    {
        /// <summary>
        /// The number of 8-byte guids read from the InvSlots descriptor.
        /// </summary>
        private const int InvSlotCount = 39;

        public WoWLocalPlayer(uint address)
            : base(address)
        {
        }

        /// <summary>
        /// Set while the program casts, so that IsCast holds before the game shows the cast.
        /// </summary>
        public bool ForceIsCast { get; set; }

        /// <summary>
        /// This overrides the casting check of WoWUnit, so ForceIsCast alone makes the player count
        /// as casting.
        /// </summary>
        public override bool IsCast => ForceIsCast || base.IsCast;

        public bool IsDeadMe => IsDead;

        public float Z => Position.Z;

        /// <summary>
        /// Guids of the items worn, the bags, and the items of the backpack.
        /// </summary>
        public List<ulong> InvSlots
        {
            get
            {
                var result = new List<ulong>();
                try
                {
                    uint address = GetDescriptorAddress(PlayerFields.InvSlots);
                    for (uint i = 0; i < InvSlotCount; i++)
                    {
                        ulong guid = Memory.WowMemory.Memory.ReadUInt64(address + i * 8);
                        // Empty slots are skipped, so an index in the list does not match a slot
                        // number.
                        if (guid != 0)
                            result.Add(guid);
                    }
                }
                catch (Exception exception)
                {
                    // After an error, the guids read before it are still returned.
                    Logging.WriteError("WoWLocalPlayer > InvSlots: " + exception, true);
                }
                return result;
            }
        }

        public WoWClass WowClass
        {
            get
            {
                WoWClass wowClass;
                // Underscores are removed from the class token before a parse that ignores case,
                // so a token such as DEATH_KNIGHT is tried as DEATHKNIGHT. A token with no match
                // gives None.
                return Enum.TryParse(Lua.LuaDoString<string>("local _, c = UnitClass('player'); return c;").Replace("_", ""), true, out wowClass) ? wowClass : WoWClass.None;
            }
        }

        /// <summary>
        /// "Alliance" or "Horde".
        /// </summary>
        public string PlayerFaction => Lua.LuaDoString<string>("return UnitFactionGroup('player')");

        /// <summary>
        /// This is an exact, case-sensitive comparison with the faction name that the game returns.
        /// </summary>
        public bool IsHorde => PlayerFaction == "Horde";

        public bool IsOutdoors => Lua.LuaDoString<bool>("return IsOutdoors()");

        public bool IsOnTaxi => Lua.LuaDoString<bool>("return UnitOnTaxi('player')");

        /// <summary>
        /// A client without C_PetBattles gives false instead of a Lua error.
        /// </summary>
        public bool IsInPetBattle => Lua.LuaDoString<bool>("return C_PetBattles ~= nil and C_PetBattles.IsInBattle()");

        public uint GetDescriptorAddress(PlayerFields field)
        {
            return GetDescriptorAddress(BaseAddress, (uint) field);
        }
    }
}
