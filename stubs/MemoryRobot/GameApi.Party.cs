// Stand-in for the game client: the game's Lua functions on the player's group and where the
// player is (instance, client build).
using System;
using System.Linq;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private void RegisterPartyLua()
        {
            var g = _lua.Globals;
            g["UnitGUID"] = (Func<string, string>) (unit =>
            {
                var u = Unit(unit);
                return u == null ? null : "0x" + u.Guid.ToString("X16");
            });
            g["UnitIsGroupLeader"] = (Func<string, bool>) (unit =>
            {
                var u = Unit(unit);
                return u != null && u.PartyLeader;
            });
            g["IsInInstance"] = (Func<DynValue>) (() => DynValue.NewTuple(DynValue.NewBoolean(World.InstanceType != "none"), DynValue.NewString(World.InstanceType)));
            g["GetBuildInfo"] = (Func<DynValue>) (() => DynValue.NewTuple(DynValue.NewString("5.4.8"), DynValue.NewString("18414"), DynValue.NewString("Jun 2 2014"), DynValue.NewNumber(50400)));
        }

        /// <summary>
        /// A unit by the game's unit id: player, party1 to party4 (the other players in the party).
        /// </summary>
        private WorldUnit Unit(string unit)
        {
            if (unit == "player")
                return World.Me;
            if (unit != null && unit.StartsWith("party"))
                return World.Players.Where(p => p.InParty).ElementAtOrDefault(int.Parse(unit.Substring(5)) - 1);
            return null;
        }
    }
}
