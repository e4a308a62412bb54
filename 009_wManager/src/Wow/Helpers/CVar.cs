using System;
using robotManager.Helpful;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The game's console variables.
    /// </summary>
    public static class CVar
    {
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
