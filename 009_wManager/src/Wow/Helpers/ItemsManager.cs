using System;
using robotManager.Helpful;
using wManager.Wow.Class;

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
