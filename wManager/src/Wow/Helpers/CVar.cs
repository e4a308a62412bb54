using System;
using robotManager.Helpful;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The game's console variables.
    /// </summary>
    public static class CVar
    {
        /// <summary>
        /// The variable's value as a number; -1 when it has none.
        /// </summary>
        public static int GetCVar(string name)
        {
            try
            {
                int value;
                if (Others.ParseInt(Lua.LuaDoString<string>("return GetCVar(\"" + name + "\")"), out value))
                    return value;
            }
            catch (Exception e)
            {
                Logging.WriteError("CVar > GetCVar(string name): " + e, true);
            }
            return -1;
        }

        public static void SetCVar(string name, int value)
        {
            try
            {
                Lua.LuaDoString("SetCVar(\"" + name + "\", " + value + ")");
            }
            catch (Exception e)
            {
                Logging.WriteError("CVar > SetCVar(string name, int value): " + e, true);
            }
        }
    }
}
