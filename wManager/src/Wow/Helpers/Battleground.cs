namespace wManager.Wow.Helpers
{
    public static class Battleground
    {
        public static bool IsInBattleground()
        {
            return Lua.LuaDoString<bool>("local _, kind = IsInInstance(); return kind == 'pvp'");
        }
    }
}
