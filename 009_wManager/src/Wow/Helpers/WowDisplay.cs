namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The game's window.
    /// </summary>
    public static class WowDisplay
    {
        public static bool IsWindowed
        {
            get { return Lua.LuaDoString<string>("return GetCVar(\"gxWindow\")") == "1"; }
        }
    }
}
