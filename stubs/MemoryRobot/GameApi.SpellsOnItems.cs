// Stand-in for the game client: a spell cast on a bag item (milling, prospecting). Casting such a
// spell waits for the item used next (UseItemByName, UseContainerItem); when the cast ends it takes
// five of that item and adds what the item gives to the bags.
using System;
using System.Linq;

namespace MemoryRobot
{
    internal partial class Game
    {
        private WorldSpell _spellOnItem;

        private void CastOnItem(WorldItem item)
        {
            var spell = _spellOnItem;
            var me = World.Me;
            _spellOnItem = null;
            if (item.Gives == null || item.Count < 5)
            {
                Print("cannot cast " + spell.Name + " on " + item.Name);
                return;
            }
            Print("cast " + spell.Name + " on " + item.Name + " (" + spell.CastTimeMs + " ms)");
            me.CastingSpellId = spell.Id;
            me.CastEnd = DateTime.Now.AddMilliseconds(spell.CastTimeMs);
            CastDone = () =>
            {
                item.Count -= 5;
                if (item.Count <= 0)
                    me.Bags.ForEach(b => b.Items.Remove(item));
                var gives = item.Gives;
                bool added = AddToBags(gives);
                Print(spell.Name + " done: " + item.Name + " " + item.Count + " left, " + gives.Name + " +" + gives.Count + (added ? "" : " (bags full)"));
            };
        }
    }
}
