// Stand-in for the game client: the game's Lua functions that the program's Lua calls, answered
// from the world and acting on it.
using System;
using System.Collections.Generic;
using System.Linq;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private void RegisterLua()
        {
            var g = _lua.Globals;
            RegisterUnitsLua();
            RegisterItemsLua();
            RegisterSpellsLua();
            RegisterPartyLua();
            RegisterEventsLua();
            RegisterConfigLua();
            RegisterRunesLua();
            RegisterQuestsLua();
            RegisterPetBattlesLua();
            RegisterTownLua();
            g["GetRealmName"] = (Func<string>) (() => World.Realm);
            g["GetNetStats"] = (Func<DynValue>) (() => DynValue.NewTuple(DynValue.NewNumber(0), DynValue.NewNumber(0), DynValue.NewNumber(World.Latency), DynValue.NewNumber(World.Latency)));
            // The unit argument is ignored here, unlike the game client, which answers for the
            // unit named.
            g["UnitClass"] = (Func<DynValue>) (() => DynValue.NewTuple(DynValue.NewString(World.Me.Class), DynValue.NewString(World.Me.Class.ToUpperInvariant())));
            g["UnitFactionGroup"] = (Func<string>) (() => World.Me.FactionGroup);
            // Fixed true here, whereas the game client answers from where the player is.
            g["IsOutdoors"] = (Func<bool>) (() => true);
            g["UnitOnTaxi"] = (Func<bool>) (() => false);
            g["GetItemInfo"] = (Func<DynValue, DynValue>) (key =>
            {
                var item = FindItem(key);
                if (item == null)
                    return DynValue.Nil;
                return DynValue.NewTuple(new[]
                {
                    DynValue.NewString(item.Name), DynValue.NewString(ItemLink(item)), DynValue.NewNumber(item.Quality),
                    DynValue.NewNumber(item.Level), DynValue.NewNumber(item.MinLevel), DynValue.NewString(item.ItemType),
                    DynValue.NewString(item.SubType), DynValue.NewNumber(item.StackSize), DynValue.NewString(item.EquipLoc),
                    DynValue.NewString("Interface\\Icons\\" + item.Entry), DynValue.NewNumber(item.SellPrice)
                });
            });
        }

        private IEnumerable<WorldItem> Items
        {
            get { return World.Me.Bags.SelectMany(b => b.Items); }
        }

        /// <summary>
        /// An item of the bags by id, name or link.
        /// </summary>
        private WorldItem FindItem(DynValue key)
        {
            if (key.Type == DataType.Number)
                return Items.FirstOrDefault(i => i.Entry == (int) key.Number);
            string text = key.CastToString() ?? "";
            return Items.FirstOrDefault(i => i.Name == text || ItemLink(i) == text || i.Entry.ToString() == text);
        }

        private static string ItemLink(WorldItem item)
        {
            return "|cffffffff|Hitem:" + item.Entry + ":0:0:0:0:0:0:0|h[" + item.Name + "]|h|r";
        }
    }
}
