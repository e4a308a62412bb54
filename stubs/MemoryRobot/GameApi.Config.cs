// Stand-in for the game client: its console variables (the world's <CVar Name="" Value="" />).
using System;
using System.Linq;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private void RegisterConfigLua()
        {
            var g = _lua.Globals;
            g["GetCVar"] = (Func<string, DynValue>) (name =>
            {
                var cvar = World.CVars.FirstOrDefault(c => c.Name == name);
                return cvar == null ? DynValue.Nil : DynValue.NewString(cvar.Value);
            });
            g["SetCVar"] = (Action<string, DynValue>) ((name, value) =>
            {
                var cvar = World.CVars.FirstOrDefault(c => c.Name == name);
                if (cvar == null)
                    World.CVars.Add(cvar = new WorldCVar {Name = name});
                cvar.Value = value.CastToString() ?? "";
                Print("set CVar \"" + name + "\" to " + cvar.Value);
            });
        }
    }
}
