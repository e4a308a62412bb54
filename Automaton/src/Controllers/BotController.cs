using System;
using System.Windows;
using Automaton.Bot;
using robotManager;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using wManager;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using wManager.Wow.Bot.States;
using Pet_Battle.Bot;
using PetBattles = wManager.Wow.Helpers.PetBattles;

#pragma warning disable 1591

namespace Automaton.Controllers
{
    /// <summary>
    /// Builds and runs the state machine from the current options. It temporarily overrides two
    /// host settings and puts them back on stop.
    /// </summary>
    internal static class BotController
    {
        private static readonly Engine StatesMachine;

        /// <summary>
        /// One engine serves the whole process. Each start clears and refills its states instead of
        /// creating a new engine.
        /// </summary>
        static BotController()
        {
            StatesMachine = new Engine(true);
        }

        internal static bool StartBot()
        {
            try
            {
                // With gathering, killing and pet battles all off, the machine would only roam, so
                // the start is refused.
                if (!AutomatonSetting.CurrentSetting.KillMobs &&
                    !AutomatonSetting.CurrentSetting.Gather && !AutomatonSetting.CurrentSetting.PetBattle)
                {
                    ShowNothingToDo();
                    StopBot();
                    return false;
                }
                SpellManager.UpdateSpellBook();
                CustomClass.LoadCustomClass();
                // Clear the states
                StatesMachine.States.Clear();

                // Main
                StatesMachine.AddState(new Relogger {Priority = 200});
                StatesMachine.AddState(new Pause {Priority = 16});
                StatesMachine.AddState(new BattlegrounderCombination {Priority = 15});
                StatesMachine.AddState(new Resurrect {Priority = 13});
                StatesMachine.AddState(new MyMacro {Priority = 12});
                StatesMachine.AddState(new IsAttacked() {Priority = 11});
                StatesMachine.AddState(new BattlePetState {Priority = 11});
                StatesMachine.AddState(new Regeneration {Priority = 10});

                // Second
                StatesMachine.AddState(new Looting {Priority = 9});
                if (AutomatonSetting.CurrentSetting.Gather)
                {
                    StatesMachine.AddState(new Farming {Priority = 8});
                }
                StatesMachine.AddState(new MillingState {Priority = 7});
                StatesMachine.AddState(new ProspectingState {Priority = 6});

                // Third
                StatesMachine.AddState(new ToTown {Priority = 4});
                StatesMachine.AddState(new Talents {Priority = 3});

                StatesMachine.AddState(new Trainers {Priority = 3});

                if (AutomatonSetting.CurrentSetting.PetBattle)
                {
                    try
                    {
                        // Pet battle options are copied into static fields of the fight helpers. A
                        // load failure is ignored, the helpers keep their previous values, and the
                        // pet battle state is still added.
                        PetBattleSetting.Load();
                        PetBattles.ReviveOne = PetBattleSetting.CurrentSetting.ReviveOne;
                        FightBattlePet.CaptureAllPets = PetBattleSetting.CurrentSetting.CaptureAllPets;
                        FightBattlePet.CaptureIDontHavePets = PetBattleSetting.CurrentSetting.CaptureIDontHavePets;
                        FightBattlePet.CaptureRarePets = PetBattleSetting.CurrentSetting.CaptureRarePets;
                        FightBattlePet.PetBattlesDontFight = PetBattleSetting.CurrentSetting.DontFight;
                        FightBattlePet.LuaCode = PetBattleSetting.CurrentSetting.LuaHook;
                        FightBattlePet.AutoChooseBestPet = PetBattleSetting.CurrentSetting.AutoChooseBestPet;
                        FightBattlePet.AbilitiesBlackListed = PetBattleSetting.CurrentSetting.AbilitiesBlackListed;
                    }
                    catch
                    {
                    }
                    StatesMachine.AddState(new Grinding {Priority = 2, PetBattle = true});
                }

                if (AutomatonSetting.CurrentSetting.KillMobs)
                {
                    // The grinding zone and the roaming circle are both centered on the position
                    // at start and share the same radius.
                    StatesMachine.AddState(
                        new GrindingNearestMobs()
                        {
                            Priority = 2,
                            AttackMobsForExperience = AutomatonSetting.CurrentSetting.AttackMobsForExperience,
                            CenterGinderZone = ObjectManager.Me.Position,
                            RadiusGrinderZone = AutomatonSetting.CurrentSetting.MaxDistanceFromStartPosition
                        });
                }

                StatesMachine.AddState(new MovementRandomInCircle
                {
                    Priority = 1,
                    UseFlyingMount = AutomatonSetting.CurrentSetting.UseFlyingMount,
                    CenterCircle = ObjectManager.Me.Position,
                    RadiusCircle = AutomatonSetting.CurrentSetting.MaxDistanceFromStartPosition,
                    HeightFlight = AutomatonSetting.CurrentSetting.HeightFlight,
                });
                StatesMachine.AddState(new Idle {Priority = 0});
                // Sort the states
                StatesMachine.States.Sort();
                // States are added in any order; the sort above orders them by priority before the
                // engine starts.
                StatesMachine.StartEngine(10, Translate.Id.State_Main_working, false);

                StopBotIf.LaunchNewThread();

                // Events
                EventsLua.AttachEventLua(LuaEventsId.UI_ERROR_MESSAGE, EventsLuaWithArgsHandler);
                // StopIf
                LaunchStopWatcher();
                // Deathbinder - Stop to visit mindless death (to avoid infinite loop) 
                _originalBlackListZoneWhereDead = wManagerSetting.CurrentSetting.BlackListZoneWhereDead;
                // The host value is saved before it is overridden so StopBot can restore it.
                wManagerSetting.CurrentSetting.BlackListZoneWhereDead = AutomatonSetting.CurrentSetting.BlackListWhereIAmDead;
                // Same save-then-override. When the option is off, the host value is left as it
                // was.
                _originalAttackBeforeAttacked = wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked;
                _hostSettingsSaved = true;
                if (AutomatonSetting.CurrentSetting.DisableAttackBeforeAttacked)
                {
                    wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked = false;
                }
                Logging.Write(@"States Refreshed");
                return true;
            }
            catch (Exception e)
            {
                // Errors from StopBot are swallowed here so the original exception is still logged
                // and false returned.
                try
                {
                    StopBot();
                }
                catch
                {
                }
                Logging.WriteError("RefreshStates(): " + e, true);
                return false;
            }
        }

        /// <summary>
        /// The WPF box of StartBot's refused start, in a method of its own so that StartBot runs
        /// where WPF cannot load.
        /// </summary>
        private static void ShowNothingToDo()
        {
            MessageBox.Show(Translate.Get(Translate.Id.No_State_selected),
                Translate.Get(Translate.Id.Warning_You_will_do_nothing_in_game),
                MessageBoxButton.OK, MessageBoxImage.Hand);
        }

        /// <summary>
        /// Writes back the host settings captured in StartBot. Errors are logged, not thrown.
        /// </summary>
        internal static void StopBot()
        {
            try
            {
                CustomClass.DisposeCustomClass();

                // We stop states
                StatesMachine.StopEngine();
                EventsLua.DetachEventLua(LuaEventsId.UI_ERROR_MESSAGE, EventsLuaWithArgsHandler);

                // We stop navigation if running
                Fight.StopFight();
                MovementManager.StopMove();
                // Stop detect death; only values StartBot saved are put back
                if (_hostSettingsSaved)
                {
                    wManagerSetting.CurrentSetting.BlackListZoneWhereDead = _originalBlackListZoneWhereDead;
                    wManagerSetting.CurrentSetting.AttackBeforeBeingAttacked = _originalAttackBeforeAttacked;
                    _hostSettingsSaved = false;
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("StopTheBot(): " + e, true);
            }
        }

        private static void ReleaseSpellsAndPossessed()
        {
            Logging.Write(@"Release all cast spells");
            SpellManager.UpdateSpellBook();
            CustomClass.ResetCustomClass();
        }

        /// <summary>
        /// Any UI error message triggers a spellbook refresh and a custom class reset.
        /// </summary>
        private static void EventsLuaWithArgsHandler(object sender)
        {
            ReleaseSpellsAndPossessed();
        }

        internal static void LaunchStopWatcher()
        {
            StopBotIf.LaunchNewThread();
        }

        /// <summary>
        /// Host settings as they were before StartBot changed them.
        /// </summary>
        private static bool _originalBlackListZoneWhereDead;
        private static bool _originalAttackBeforeAttacked;
        private static bool _hostSettingsSaved;
    }
}

#pragma warning restore 1591
