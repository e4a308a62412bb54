/*
 * Exposes a game item's properties by reading its descriptor fields from the game process memory
 * at offsets from the object's base address, and by looking up name, item details and
 * equippability through ItemsManager using the item's Entry. Every getter catches any exception,
 * logs it with the property name, and returns a neutral default (empty string, 0, false or an
 * ItemInfo built from 0), so callers never see a failure. Item details are built once and cached
 * in a field on the instance.
 */
using System;
using System.Linq;
using wManager.Wow.Class;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using wManager.Wow.Patchables;

namespace wManager.Wow.ObjectManager
{
    public class WoWItem : WoWObject
    {
        public WoWItem(uint address)
            : base(address)
        {
        }

        /// <summary>
        /// Lazily filled by GetItemInfo and never cleared, so it keeps describing the Entry seen on
        /// first access.
        /// </summary>
        private ItemInfo itemInfo = null;

        // --------------------------------- Vars Type ------------------------------------------
        public override string Name
        {
            get
            {
                try
                {
                    return ItemsManager.GetNameById(Entry);
                }
                catch (Exception exception)
                {
                    robotManager.Helpful.Logging.WriteError("WoWItem > Name: " + exception, true);
                }
                // Reached only after a logged failure; callers get an empty name instead of an
                // exception.
                return string.Empty;
            }
        }

        public ItemInfo GetItemInfo
        {
            get
            {
                try
                {
                    // The first call builds ItemInfo from Entry and stores it, and later calls
                    // return that same object. If construction throws, the field stays null, so
                    // the next call tries again.
                    return itemInfo ?? (itemInfo = new ItemInfo(Entry));
                }
                catch (Exception exception)
                {
                    robotManager.Helpful.Logging.WriteError("WoWItem > ItemInfo: " + exception, true);
                    // The fallback is not cached, so each failing call logs again and returns a
                    // fresh ItemInfo(0).
                    return new ItemInfo(0);
                }
            }
        }

        public int StackCount
        {
            get
            {
                try
                {
                    // Reads a 32-bit integer at the StackCount descriptor offset; Durability and
                    // MaxDurability below read the same way from their own fields.
                    return Memory.WowMemory.Memory.ReadInt32(GetDescriptorAddress(Descriptors.ItemFields.StackCount));
                }
                catch (Exception exception)
                {
                    robotManager.Helpful.Logging.WriteError("WoWItem > StackCount: " + exception, true);
                    return 0;
                }
            }
        }

        public int Durability
        {
            get
            {
                try
                {
                    return Memory.WowMemory.Memory.ReadInt32(GetDescriptorAddress(Descriptors.ItemFields.Durability));
                }
                catch (Exception exception)
                {
                    robotManager.Helpful.Logging.WriteError("WoWItem > Durability: " + exception, true);
                    return 0;
                }
            }
        }

        public int MaxDurability
        {
            get
            {
                try
                {
                    return Memory.WowMemory.Memory.ReadInt32(GetDescriptorAddress(Descriptors.ItemFields.MaxDurability));
                }
                catch (Exception exception)
                {
                    robotManager.Helpful.Logging.WriteError("WoWItem > MaxDurability: " + exception, true);
                    return 0;
                }
            }
        }

        public ulong Owner {
            get
            {
                try
                {
                    // Owner and ContainedIn read 64-bit values, wider than the integer fields
                    // above, and fall through to 0 on failure.
                    return Memory.WowMemory.Memory.ReadUInt64(GetDescriptorAddress(Descriptors.ItemFields.Owner));
                }
                catch (Exception exception)
                {
                    robotManager.Helpful.Logging.WriteError("WoWItem > Owner: " + exception, true);
                }
                return 0;
            }
        }

        public ulong ContainedIn
        {
            get
            {
                try
                {
                    return Memory.WowMemory.Memory.ReadUInt64(GetDescriptorAddress(Descriptors.ItemFields.ContainedIn));
                }
                catch (Exception exception)
                {
                    robotManager.Helpful.Logging.WriteError("WoWItem > ContainedIn: " + exception, true);
                }
                return 0;
            }
        }

        public bool InBag
        {
            get
            {
                try
                {
                    // Membership is decided only by whether this item's Guid appears in the
                    // player's InvSlots; ContainedIn is not consulted.
                    if (ObjectManager.Me.InvSlots.Contains(Guid))
                    {
                        return true;
                    }
                }
                catch (Exception exception)
                {
                    robotManager.Helpful.Logging.WriteError("WoWItem > InBag: " + exception, true);
                }
                return false;
            }
        }

        public bool IsEquippableItem {
            get
            {
                try
                {
                    return ItemsManager.IsEquippableItem(Entry, false);
                }
                catch (Exception exception)
                {
                    robotManager.Helpful.Logging.WriteError("WoWItem > IsEquippableItem: " + exception, true);
                }
                return false;
            }
        }

        /// <summary>
        /// Converts the enum field to its numeric offset and resolves it against this object's
        /// BaseAddress through the base overload, which every descriptor read above relies on.
        /// </summary>
        public uint GetDescriptorAddress(Descriptors.ItemFields field)
        {
            return GetDescriptorAddress(BaseAddress, (uint)field);
        }
    }
}
