// Stand-in for the game client: the game's Lua functions on the player's spells. A cast with a
// cast time sets the player's casting spell id until it ends.
using System;
using System.Linq;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private void RegisterSpellsLua()
        {
            var g = _lua.Globals;
            // The book argument is ignored in this stub; the game client reads the spellbook it
            // names.
            g["GetSpellBookItemInfo"] = (Func<int, string, DynValue>) ((index, book) =>
            {
                if (index < 1 || index > World.Me.Spells.Count)
                    return DynValue.Nil;
                return DynValue.NewTuple(DynValue.NewString("SPELL"), DynValue.NewNumber(World.Me.Spells[index - 1].Id));
            });
            g["GetSpellInfo"] = (Func<int, string>) (id => World.Me.Spells.Where(s => s.Id == id).Select(s => s.Name).FirstOrDefault());
            g["CastSpellByName"] = (Action<string>) (name =>
            {
                var spell = World.Me.Spells.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
                var me = World.Me;
                if (spell == null || DateTime.Now < me.CastEnd)
                    return;
                if (spell.OnItem)
                {
                    _spellOnItem = spell;
                    return;
                }
                var target = FindObject(me.Target);
                Print("cast " + spell.Name + (target != null ? " on " + target.Name : "") + (spell.CastTimeMs > 0 ? " (" + spell.CastTimeMs + " ms)" : ""));
                me.CastingSpellId = spell.Id;
                me.CastEnd = DateTime.Now.AddMilliseconds(spell.CastTimeMs);
                if (spell.Mount)
                    CastDone = () =>
                    {
                        me.Mounted = true;
                        Print("mounted on " + spell.Name);
                    };
            });
            g["Dismount"] = (Action) (() =>
            {
                if (!World.Me.Mounted)
                    return;
                World.Me.Mounted = false;
                Print("dismount");
            });
            g["IsFlyableArea"] = (Func<bool>) (() => World.Flyable);
        }
    }
}
