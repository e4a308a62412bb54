// Stand-in for the game client: the game's Lua functions on the bags' items.
using System;
using System.Linq;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private void RegisterItemsLua()
        {
            // Uses an item of the bags, by name, id or link or by its bag (0 the backpack, 1 to 4
            // the bags) and slot (from 1); a consumable is used up one by one. At a vendor, the
            // item is sold.
            _lua.Globals["UseItemByName"] = (Action<DynValue>) (key => UseItem(FindItem(key)));
            _lua.Globals["UseContainerItem"] = (Action<int, int>) ((bag, slot) => UseItem(World.Me.Bags.ElementAtOrDefault(bag)?.Items.ElementAtOrDefault(slot - 1)));
        }

        private void UseItem(WorldItem item)
        {
            if (item == null || Sell(item))
                return;
            if (_spellOnItem != null)
            {
                CastOnItem(item);
                return;
            }
            if (item.ItemType == "Consumable")
            {
                item.Count--;
                if (item.Count <= 0)
                    World.Me.Bags.ForEach(b => b.Items.Remove(item));
            }
            Print("use " + item.Name + (item.ItemType == "Consumable" ? " (" + item.Count + " left)" : ""));
        }
    }
}
