/*
 * Builds and runs the party-follow bot. StartBot refreshes the spell book and custom class, fills
 * one shared state engine with prioritized states (including the follow state), starts it, and
 * hooks a Lua event. StopBot undoes those steps in roughly reverse order. The engine and the event
 * delegate are static fields shared by both methods, so StopBot detaches the same delegate
 * instance that StartBot attached. When the hooked event fires, the handler logs a message and
 * reloads the spell book and custom class.
 */
#define TRACE

using System;
using System.Runtime.CompilerServices;
using robotManager.Helpful;
using robotManager.FiniteStateMachine;
using PartyFollow;
using Party.Bot;

namespace BotControl
{
    internal static class BotLauncher
    {
        /// <summary>
        /// One engine is reused across starts; StartBot clears its states each time so repeated
        /// starts don't stack duplicate states.
        /// </summary>
        private static readonly Engine _engine = new Engine(true);
        /// <summary>
        /// Cached so attach and detach pass the same delegate object; it is created lazily on the
        /// first start.
        /// </summary>
        private static wManager.Wow.Helpers.EventsLua.MethodDelegate _luaEventHandler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StartBot()
        {
            try
            {
                wManager.Wow.Helpers.SpellManager.UpdateSpellBook();
                wManager.Wow.Helpers.CustomClass.LoadCustomClass();
                _engine.States.Clear();
                _engine.AddState(new wManager.Wow.Bot.States.Relogger { Priority = 200 });
                _engine.AddState(new wManager.Wow.Bot.States.Pause { Priority = 16 });
                _engine.AddState(new wManager.Wow.Bot.States.Resurrect { Priority = 13 });
                _engine.AddState(new wManager.Wow.Bot.States.MyMacro { Priority = 12 });
                // Healer mode leaves out the state that reacts to being attacked, so the bot won't
                // enter fights on its own.
                if (!PartySetting.CurrentSetting.HealBot)
                {
                    _engine.AddState(new wManager.Wow.Bot.States.IsAttacked { Priority = 11 });
                }
                _engine.AddState(new wManager.Wow.Bot.States.Looting { Priority = 9 });
                _engine.AddState(new PartyFollowState { Priority = 5 });
                _engine.AddState(new wManager.Wow.Bot.States.Idle { Priority = 0 });
                // Sorted only after every state is added, so the engine sees them in priority
                // order: Relogger at 200 ahead of the follow state at 5 and Idle at 0.
                _engine.States.Sort();
                _engine.StartEngine(10, "2.0", false);
                wManager.Wow.Bot.States.StopBotIf.LaunchNewThread();
                wManager.Wow.Helpers.EventsLua.AttachEventLua(wManager.Wow.Enums.LuaEventsId.LFG_ROLE_CHECK_SHOW, _luaEventHandler ?? (_luaEventHandler = new wManager.Wow.Helpers.EventsLua.MethodDelegate(OnLuaEvent)));
                return true;
            }
            catch (Exception arg)
            {
                try
                {
                    // Rolls back a partial start; a failure here is swallowed so the original
                    // exception is still logged and false returned.
                    StopBot();
                }
                catch
                {
                    // ignored
                }
                Logging.WriteError("Starting bots LoadWoWLaunchPoint : " + arg, true);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void StopBot()
        {
            try
            {
                wManager.Wow.Helpers.CustomClass.DisposeCustomClass();
                _engine.StopEngine();
                // Uses the cached field, so the handler removed is the one StartBot attached.
                wManager.Wow.Helpers.EventsLua.DetachEventLua(wManager.Wow.Enums.LuaEventsId.LFG_ROLE_CHECK_SHOW, _luaEventHandler);
                wManager.Wow.Helpers.Fight.StopFight();
                wManager.Wow.Helpers.MovementManager.StopMove();
            }
            catch (Exception arg)
            {
                Logging.WriteError("StopBot : " + arg, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadCustomClass()
        {
            Logging.Write("BOT is stopped as you are mounted");
            wManager.Wow.Helpers.SpellManager.UpdateSpellBook();
            wManager.Wow.Helpers.CustomClass.ResetCustomClass();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnLuaEvent(object o)
        {
            // The event argument is ignored; any firing of the hooked event triggers the reset.
            InvokeCustomClassReset();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeCustomClassReset()
        {
            LoadCustomClass();
        }
    }
}
