using System;
using robotManager.Helpful;
using wManager.Wow.Enums;

namespace wManager.Wow.Helpers
{
    public static class Party
    {
        /// <summary>
        /// The guid of the leader of the player's group of that category; 0 when not in one.
        /// </summary>
        public static ulong GetPartyLeaderGUID(PartyCategoryType category)
        {
            try
            {
                string guid = Lua.LuaDoString<string>("for _, unit in ipairs({'player', 'party1', 'party2', 'party3', 'party4'}) do if UnitIsGroupLeader(unit, " + (int) category + ") then return UnitGUID(unit) end end");
                if (!string.IsNullOrEmpty(guid))
                    return Convert.ToUInt64(guid, 16);
            }
            catch (Exception e)
            {
                Logging.WriteError("Party > GetPartyLeaderGUID(PartyCategoryType category): " + e, true);
            }
            return 0;
        }
    }
}
