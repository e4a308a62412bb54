// Stand-in for the game client: the game's Lua functions on the bags' items.
using System;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private void RegisterItemsLua()
        {
            // Uses an item of the bags (by name, id or link); a consumable is used up one by one.
            // At a vendor, the item is sold.
            _lua.Globals["UseItemByName"] = (Action<DynValue>) (key =>
            {
                var item = FindItem(key);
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
            });
        }
    }
}
