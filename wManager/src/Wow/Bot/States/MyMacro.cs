/*
 * Uses the first of four user macros from the current settings whose Conditions() returns true.
 * NeedToRun stores that macro in _myMacroToCast, so Run uses whatever the latest true NeedToRun
 * chose. Exceptions in either step are swallowed and count as no work.
 */
using robotManager.FiniteStateMachine;
using System;

namespace wManager.Wow.Bot.States
{
    public class MyMacro : State
    {
        /// <summary>
        /// Starts as a default-constructed macro, so Run has an object even before any macro has
        /// matched.
        /// </summary>
        private wManagerSetting.MyMacro _myMacroToCast = new wManagerSetting.MyMacro();

        public override string DisplayName => "MyMacro : Main State";

        public override bool NeedToRun
        {
            get
            {
                try
                {
                    if (!Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause ||
                        Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
                        return false;
                    // Checked in order 1 to 4, so when several match, only the lowest-numbered one
                    // is used this round.
                    foreach (var myMacro in new System.Collections.Generic.List<wManagerSetting.MyMacro> { wManagerSetting.CurrentSetting.MyMacro1, wManagerSetting.CurrentSetting.MyMacro2, wManagerSetting.CurrentSetting.MyMacro3, wManagerSetting.CurrentSetting.MyMacro4 })
                    {
                        if (myMacro.Conditions())
                        {
                            _myMacroToCast = myMacro;
                            return true;
                        }
                    }
                }
                catch (Exception) { }
                return false;
            }
        }

        public override void Run()
        {
            try
            {
                _myMacroToCast.Use();
                return;
            }
            catch (Exception) { return; }
        }
    }
}
