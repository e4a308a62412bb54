// Stand-in for the game client: the game's frames and events. CreateFrame gives a frame whose
// methods RegisterEvent and SetScript("OnEvent", f) choose what it hears (MoonSharp drops the
// self of a method call to a CLR function); RaiseEvent calls the frames registered for an event,
// as the game does when that event happens in its world.
using System;
using System.Collections.Generic;
using MoonSharp.Interpreter;

namespace MemoryRobot
{
    internal partial class Game
    {
        private class Frame
        {
            public Table Table;
            public readonly HashSet<string> Events = new HashSet<string>();
            public DynValue OnEvent = DynValue.Nil;
        }

        private readonly List<Frame> _frames = new List<Frame>();

        private void RegisterEventsLua()
        {
            _lua.Globals["CreateFrame"] = (Func<Table>) (() =>
            {
                var frame = new Frame {Table = new Table(_lua)};
                frame.Table["RegisterEvent"] = (Action<string>) (name => frame.Events.Add(name));
                frame.Table["SetScript"] = (Action<string, DynValue>) ((script, function) =>
                {
                    if (script == "OnEvent")
                        frame.OnEvent = function;
                });
                _frames.Add(frame);
                return frame.Table;
            });
        }

        public void RaiseEvent(string name, params string[] args)
        {
            foreach (var frame in _frames.ToArray())
            {
                if (!frame.Events.Contains(name) || frame.OnEvent.Type != DataType.Function)
                    continue;
                var callArgs = new List<DynValue> {DynValue.NewTable(frame.Table), DynValue.NewString(name)};
                foreach (string arg in args)
                    callArgs.Add(DynValue.NewString(arg));
                try
                {
                    _lua.Call(frame.OnEvent, callArgs.ToArray());
                }
                catch (InterpreterException e)
                {
                    Print("Lua error: " + e.DecoratedMessage);
                }
            }
        }
    }
}
