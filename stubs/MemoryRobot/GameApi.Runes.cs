// Stand-in for the game client: the player's Death Knight runes (the world's <Rune Type="" Cooldown="" />
// under Me), their cooldowns running from the game's start, and the game's clock.
using System;
using System.Diagnostics;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private readonly Stopwatch _clock = Stopwatch.StartNew();

        private void RegisterRunesLua()
        {
            var g = _lua.Globals;
            g["GetTime"] = (Func<double>) (() => _clock.Elapsed.TotalSeconds);
            g["GetRuneType"] = (Func<int, DynValue>) (i => i < 1 || i > World.Me.Runes.Count ? DynValue.Nil : DynValue.NewNumber(World.Me.Runes[i - 1].Type));
            g["GetRuneCooldown"] = (Func<int, DynValue>) (i =>
            {
                if (i < 1 || i > World.Me.Runes.Count)
                    return DynValue.Nil;
                int cooldown = World.Me.Runes[i - 1].Cooldown;
                return DynValue.NewTuple(DynValue.NewNumber(0), DynValue.NewNumber(cooldown), DynValue.NewBoolean(_clock.Elapsed.TotalSeconds >= cooldown));
            });
        }
    }
}
