using System;
using robotManager.Helpful;
using wManager.Wow.Class;
using wManager.Wow.ObjectManager;
using wManager.Wow.Patchables;

namespace wManager.Wow.Helpers
{
    public static class ItemsManager
    {
        public static string GetNameById(int id)
        {
            return new ItemInfo(id).ItemName;
        }

        public static string GetNameById(uint id)
        {
            return GetNameById((int) id);
        }

        /// <summary>
        /// The id of the item of that name, read from its link; 0 when the game does not know it.
        /// </summary>
        public static uint GetIdByName(string name)
        {
            return Lua.LuaDoString<uint>("local _, link = GetItemInfo(\"" + name.Replace("\"", "\\\"") + "\"); if link then return link:match('item:(%d+)') end");
        }

        /// <summary>
        /// Uses the item of that name from the bags, as a right click on it.
        /// </summary>
        public static void UseItem(string name)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(name))
                    return;
                Lua.LuaDoString("UseItemByName(\"" + name.Replace("\"", "\\\"") + "\")");
            }
            catch (Exception e)
            {
                Logging.WriteError("ItemsManager > UseItem(string name): " + e, true);
            }
        }

        /// <summary>
        /// Uses that stack of the bags, by its bag (0 the backpack, 1 to 4 the bags) and slot, as a
        /// right click on it.
        /// </summary>
        public static void UseItem(WoWItem item)
        {
            try
            {
                var memory = Memory.WowMemory.Memory;
                ulong guid = item.Guid;
                // InvSlots holds the 4 bags at 19 to 22 and the backpack's 16 slots at 23 to 38; a
                // bag's slots hold the low 32 bits of the guids.
                uint invSlots = ObjectManager.ObjectManager.Me.GetDescriptorAddress(Descriptors.PlayerFields.InvSlots);
                for (int slot = 1; slot <= 16; slot++)
                    if (memory.ReadUInt64(invSlots + (uint) (22 + slot) * 8) == guid)
                    {
                        Lua.LuaDoString("UseContainerItem(0, " + slot + ")");
                        return;
                    }
                for (int bag = 1; bag <= 4; bag++)
                {
                    var container = ObjectManager.ObjectManager.GetObjectByGuid(memory.ReadUInt64(invSlots + (uint) (18 + bag) * 8)) as WoWContainer;
                    for (int slot = 1; container != null && slot <= container.NumberSlot; slot++)
                        if ((uint) container.GetSlot(slot) == (uint) guid)
                        {
                            Lua.LuaDoString("UseContainerItem(" + bag + ", " + slot + ")");
                            return;
                        }
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("ItemsManager > UseItem(WoWItem item): " + e, true);
            }
        }

        public static void UseItem(int id)
        {
            UseItem(GetNameById(id));
        }

        /// <summary>
        /// Uses the item and puts its effect on the ground at that position, as a click there.
        /// </summary>
        public static void UseItem(uint id, Vector3 position)
        {
            try
            {
                string name = GetNameById(id);
                if (string.IsNullOrWhiteSpace(name))
                    return;
                UseItem(name);
                var memory = Memory.WowMemory.Memory;
                uint point = memory.AllocateMemory(12);
                memory.WriteFloat(point, position.X);
                memory.WriteFloat(point + 4, position.Y);
                memory.WriteFloat(point + 8, position.Z);
                Memory.WowMemory.CallWowFunction(Addresses.FunctionWow.Spell_C__HandleTerrainClick, point);
            }
            catch (Exception e)
            {
                Logging.WriteError("ItemsManager > UseItem(uint id, Vector3 position): " + e, true);
            }
        }

        /// <summary>
        /// Whether the player can wear the item; without checkLevel, whatever its level.
        /// </summary>
        public static bool IsEquippableItem(int id, bool checkLevel)
        {
            try
            {
                var info = new ItemInfo(id);
                if (string.IsNullOrEmpty(info.ItemEquipLoc))
                    return false;
                return !checkLevel || info.ItemMinLevel <= ObjectManager.ObjectManager.Me.Level;
            }
            catch (Exception e)
            {
                Logging.WriteError("ItemsManager > IsEquippableItem(int id, bool checkLevel): " + e, true);
            }
            return false;
        }
    }
}
