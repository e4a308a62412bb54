namespace wManager.Wow.Helpers
{
    public static partial class RunesManager
    {
        /// <summary>
        /// The six runes as "id;type;ready;cooldown seconds left", '#' after each.
        /// </summary>
        private static readonly string RunesLuaRawGet =
            "local r = '' " +
            "for i = 1, 6 do " +
            "local start, duration, ready = GetRuneCooldown(i) " +
            "local left = 0 " +
            "if not ready and start then left = math.max(0, math.floor(start + duration - GetTime())) end " +
            "r = r .. i .. ';' .. (GetRuneType(i) or 0) .. ';' .. tostring(ready) .. ';' .. left .. '#' " +
            "end " +
            "return r";
    }
}
