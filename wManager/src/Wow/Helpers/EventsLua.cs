using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using robotManager.Helpful;
using wManager.Wow.Enums;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// The game's Lua events, handed to the handlers attached to them: a frame in the game's Lua
    /// records the events it is registered for, and a thread reads that record.
    /// </summary>
    public static class EventsLua
    {
        /// <summary>
        /// A handler of a Lua event; it gets the event's arguments (List&lt;string&gt;).
        /// </summary>
        public delegate void MethodDelegate(object args);

        private static readonly Dictionary<LuaEventsId, List<MethodDelegate>> _handlers = new Dictionary<LuaEventsId, List<MethodDelegate>>();
        private static Thread _thread;

        /// <summary>
        /// The handler is called on each of these events from now on; a handler already attached
        /// to the event is not attached twice.
        /// </summary>
        public static void AttachEventLua(LuaEventsId id, MethodDelegate method)
        {
            try
            {
                lock (_handlers)
                {
                    if (!_handlers.ContainsKey(id))
                        _handlers[id] = new List<MethodDelegate>();
                    if (!_handlers[id].Contains(method))
                        _handlers[id].Add(method);
                    if (_thread == null)
                    {
                        _thread = new Thread(Loop) { IsBackground = true, Name = "EventsLua" };
                        _thread.Start();
                    }
                }
                Lua.LuaDoString(RegisterCode());
            }
            catch (Exception e)
            {
                Logging.WriteError("EventsLua > AttachEventLua(LuaEventsId id, MethodDelegate method): " + e, true);
            }
        }

        /// <summary>
        /// The handler is no longer called on these events.
        /// </summary>
        public static void DetachEventLua(LuaEventsId id, MethodDelegate method)
        {
            try
            {
                lock (_handlers)
                {
                    if (_handlers.ContainsKey(id))
                        _handlers[id].Remove(method);
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("EventsLua > DetachEventLua(LuaEventsId id, MethodDelegate method): " + e, true);
            }
        }

        /// <summary>
        /// Makes the recording frame when the game's Lua has none, and registers it for the
        /// attached events. Each record is the event's name and its arguments up to the first nil,
        /// tab-separated.
        /// </summary>
        private static string RegisterCode()
        {
            string code = "if not wManagerEvents then wManagerEvents = {} wManagerEventsFrame = CreateFrame(\"Frame\") " +
                          "wManagerEventsFrame:SetScript(\"OnEvent\", function(self, event, ...) local r = event " +
                          "for _, v in ipairs({...}) do r = r .. \"\\t\" .. tostring(v) end " +
                          "table.insert(wManagerEvents, r) end) end ";
            lock (_handlers)
                return _handlers.Keys.Aggregate(code, (current, id) => current + "wManagerEventsFrame:RegisterEvent(\"" + id + "\") ");
        }

        private static void Loop()
        {
            while (true)
            {
                try
                {
                    Thread.Sleep(100);
                    if (!Memory.WowMemory.ThreadHooked || !Usefuls.InGame)
                        continue;
                    string records = Lua.LuaDoString<string>(RegisterCode() + "local r = table.concat(wManagerEvents, \"\\n\") wManagerEvents = {} return r");
                    if (string.IsNullOrEmpty(records))
                        continue;
                    foreach (string record in records.Split('\n'))
                    {
                        List<string> args = record.Split('\t').ToList();
                        LuaEventsId id;
                        if (!Enum.TryParse(args[0], out id))
                            continue;
                        args.RemoveAt(0);
                        List<MethodDelegate> handlers;
                        lock (_handlers)
                            handlers = _handlers[id].ToList();
                        foreach (MethodDelegate handler in handlers)
                            handler(args);
                    }
                }
                catch (Exception e)
                {
                    Logging.WriteError("EventsLua > Loop(): " + e, true);
                }
            }
        }
    }
}
