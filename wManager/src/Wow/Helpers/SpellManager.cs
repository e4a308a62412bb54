using System;
using System.Collections.Generic;
using System.Linq;
using robotManager.Helpful;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The player's spell book, as the game gives it, and the game's names of spells.
    /// </summary>
    public static class SpellManager
    {
        /// <summary>
        /// The spells the player knows, as read by the last UpdateSpellBook.
        /// </summary>
        internal static List<SpellInfo> SpellBook { get; private set; } = new List<SpellInfo>();

        /// <summary>
        /// Reads again the spells the player knows (after a level up, a new talent, ...).
        /// </summary>
        public static void UpdateSpellBook()
        {
            try
            {
                string ids = Lua.LuaDoString<string>("local r, i = {}, 1; while true do local kind, id = GetSpellBookItemInfo(i, 'spell'); if not kind then break end; if kind == 'SPELL' then r[#r + 1] = id end; i = i + 1 end; return table.concat(r, ',')");
                SpellBook = SpellInfoCreateCache(ids.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries).Select(uint.Parse).ToList());
                Logging.WriteDebug("Spell book: " + SpellBook.Count + " spells.");
            }
            catch (Exception e)
            {
                Logging.WriteError("SpellManager > UpdateSpellBook(): " + e, true);
            }
        }

        /// <summary>
        /// The game's name of each spell, in one call; an empty name for a spell the game does not know.
        /// </summary>
        public static List<SpellInfo> SpellInfoCreateCache(List<uint> spellIds)
        {
            var result = new List<SpellInfo>();
            try
            {
                if (spellIds.Count == 0)
                    return result;
                string names = Lua.LuaDoString<string>("local r = {}; for _, id in ipairs({" + string.Join(",", spellIds) + "}) do r[#r + 1] = GetSpellInfo(id) or '' end; return table.concat(r, '\\n')");
                string[] split = names.Split('\n');
                for (int i = 0; i < spellIds.Count; i++)
                    result.Add(new SpellInfo {ID = spellIds[i], Name = i < split.Length ? split[i] : ""});
            }
            catch (Exception e)
            {
                Logging.WriteError("SpellManager > SpellInfoCreateCache(List<uint> spellIds): " + e, true);
            }
            return result;
        }
    }

    public class SpellInfo
    {
        public uint ID;
        public string Name = "";
    }
}
