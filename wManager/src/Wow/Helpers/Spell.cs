using System;
using System.Collections.Generic;
using robotManager.Helpful;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// A spell of the player: by id, or by name from the spell book; cast through the game.
    /// </summary>
    public class Spell
    {
        public uint Id { get; private set; }

        /// <summary>
        /// The name the game gives the spell; empty when the game or the player does not know it.
        /// </summary>
        public string NameInGame { get; private set; } = "";

        public Spell(uint spellId)
        {
            Id = spellId;
            foreach (var info in SpellManager.SpellInfoCreateCache(new List<uint> {spellId}))
                NameInGame = info.Name;
        }

        /// <summary>
        /// The spell of that name (whatever the case) in the player's spell book, read once if
        /// not read yet; showLog says when it is not there.
        /// </summary>
        public Spell(string spellName, bool showLog)
        {
            try
            {
                if (SpellManager.SpellBook.Count == 0)
                    SpellManager.UpdateSpellBook();
                var info = SpellManager.SpellBook.Find(s => string.Equals(s.Name, spellName, StringComparison.OrdinalIgnoreCase));
                if (info != null)
                {
                    Id = info.ID;
                    NameInGame = info.Name;
                }
                else if (showLog)
                    Logging.Write("Spell " + spellName + " is not in the spell book.");
            }
            catch (Exception e)
            {
                Logging.WriteError("Spell > Spell(string spellName, bool showLog): " + e, true);
            }
        }

        /// <summary>
        /// Casts the spell, on the target for a spell that takes one.
        /// </summary>
        public void Cast()
        {
            if (string.IsNullOrEmpty(NameInGame))
            {
                Logging.Write("Cannot cast the unknown spell " + Id + ".");
                return;
            }
            Lua.LuaDoString("CastSpellByName(\"" + NameInGame.Replace("\"", "\\\"") + "\")");
        }
    }
}
