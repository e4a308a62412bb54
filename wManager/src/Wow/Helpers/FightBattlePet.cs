/*
 * Runs wild battle-pet encounters. StartFight walks the character to a pet unit, interacts with it
 * to open a battle, then pulses the current pet fight class once a second until the battle ends.
 * The fight class is loaded lazily under the SyncFightClass lock. Setting FightClass clears the
 * cached instance, and the FightClassPet getter then compiles the file through SetFightClass,
 * falling back to DefaultFightClassPet when that gives nothing. The static flags and LuaCode steer
 * the default class's turn choices, and FightEvents are raised at the start, on each loop and in a
 * finally block at the end.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using robotManager.Helpful;
using robotManager.Products;
using wManager.Events;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Timer = robotManager.Helpful.Timer;

namespace wManager.Wow.Helpers
{
    public static partial class FightBattlePet
    {
        public static List<string> AbilitiesBlackListed = new List<string>();

        public static bool CaptureAllPets;

        public static bool CaptureIDontHavePets;

        public static bool PetBattlesDontFight;

        public static bool CaptureRarePets = true;

        public static bool AutoOrderPetByLevel;

        public static bool AutoChooseBestPet;

        /// <summary>
        /// When not blank, the default class runs this Lua at the start of each of its turns, and
        /// its own logic is skipped if the Lua leaves an action selected or the battle waiting on
        /// the opponent.
        /// </summary>
        public static string LuaCode = string.Empty;

        /// <summary>
        /// Holds only the file name; the getter below prefixes the FightClasses folder.
        /// </summary>
        static string _fightClass = string.Empty;

        static readonly object SyncFightClass = new object();

        static IFightClassPet _fightClassPet;

        public static string FightClass
        {
            // An empty name still yields the folder path, and File.Exists is false for a
            // directory, so SetFightClass then loads nothing.
            get { return Others.GetCurrentDirectory + @"\FightClasses\" + _fightClass; }
            set
            {
                lock (SyncFightClass)
                {
                    // A null value or the same name is ignored, so the cached instance is kept. A
                    // new name clears the instance, and the next FightClassPet read compiles
                    // again.
                    if (value != null && value != _fightClass)
                    {
                        _fightClass = value;
                        FightClassPet = null;
                    }
                }
            }
        }

        public static IFightClassPet FightClassPet
        {
            get
            {
                lock (SyncFightClass)
                {
                    // The lock is re-entrant, so SetFightClass can take it again and assign
                    // FightClassPet from inside this getter without blocking.
                    if (_fightClassPet == null)
                    {
                        if (!SetFightClass() || _fightClassPet == null)
                        {
                            Logging.WriteDebug("Using default FightClass");
                            _fightClassPet = new DefaultFightClassPet(); // the fight class doesn't match the API then we are using default one.
                        }
                    }
                    return _fightClassPet;
                }
            }
            set
            {
                lock (SyncFightClass)
                {
                    _fightClassPet = value;
                }
            }
        }

        /// <summary>Attack a battle pet</summary>
        public static void StartFight()
        {
            // With guid 0 the approach is skipped; only the in-battle loop runs, and only if a
            // battle is already open.
            StartFight(0);
        }

        /// <summary>Attack a battle pet</summary>
        /// <param name="guid"></param>
        public static void StartFight(UInt64 guid)
        {
            try
            {
                // The approach only happens outside a battle with a nonzero guid; otherwise
                // control drops straight to the battle loop below.
                if (Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause &&
                    !ObjectManager.ObjectManager.Me.IsInPetBattle && guid.IsNotZero())
                {
                    WoWUnit unitAttack = new WoWUnit(ObjectManager.ObjectManager.GetObjectByGuid(guid).GetBaseAddress);
                    if (!unitAttack.IsValid)
                    {
                        Logging.WriteDebug("StartFight invalid target...");
                        return;
                    }
                    // A handler returning true cancels the fight, and the finally block still
                    // raises the end event.
                    if (FightEvents.RaiseFightStart(unitAttack))
                        return;

                    if (ObjectManager.ObjectManager.Me.GetMove)
                        MovementManager.StopMoveTo();

                    // This first position anchors a 45-yard leash. If the pet wanders farther from
                    // it, the approach is abandoned rather than chased.
                    Vector3 startPosition = unitAttack.Position;
                    Timer timerGoTo = null;
                    bool pathAgain;
                    // Each pass paths to where the pet is now; the inner wait sets pathAgain when
                    // the pet drifts more than 3.5 from that spot.
                    do
                    {
                        pathAgain = false;
                        if (unitAttack.Position.DistanceTo(startPosition) > 45f)
                        {
                            Logging.WriteDebug("StartFight Unit moved away from X, will continue on another unit'");
                            return;
                        }
                        Vector3 unitAttackPosition = unitAttack.Position;
                        Vector3 playerPosition = ObjectManager.ObjectManager.Me.Position;
                        bool resultSuccess;
                        List<Vector3> pathToMove = PathFinder.FindPath(unitAttack.Position, out resultSuccess);

                        if (!resultSuccess && wManagerSetting.CurrentSetting.BlackListIfNotCompletePath &&
                            !ObjectManager.ObjectManager.Me.IsInPetBattle)
                        {
                            Logging.WriteDebug("StartFight, pathfinding not complete, setting to blacklist");
                            wManagerSetting.AddBlackList(unitAttack.Guid, wManagerSetting.CurrentSetting.BlacklistUnitDefaultTimeMs, false);
                            return;
                        }
                        // While already moving, leading waypoints are dropped if they lie within 3
                        // of the player or are no farther from the sampled start than the player
                        // has already gone plus 0.2. For example, after 2 yards of travel a point
                        // 1.5 from the start is dropped, so Go does not turn back.
                        if (MovementManager.InMovement || ObjectManager.ObjectManager.Me.GetMove)
                        {
                            while (pathToMove.Count > 0)
                            {
                                if (pathToMove[0].DistanceTo(ObjectManager.ObjectManager.Me.Position) >= 3 &&
                                    pathToMove[0].DistanceTo(playerPosition) >=
                                    ObjectManager.ObjectManager.Me.Position.DistanceTo(playerPosition) + 0.2)
                                {
                                    break;
                                }
                                pathToMove.RemoveAt(0);
                            }
                        }
                        MovementManager.Go(pathToMove, false);

                        // Created once and kept across repaths. The cast happens before the
                        // integer division: a 100-yard path gives 100/3 = 33, so 33000 + 15000 =
                        // 48000 ms.
                        if (timerGoTo == null)
                            timerGoTo = new Timer((int)robotManager.Helpful.Math.DistanceListVectors3(pathToMove, ObjectManager.ObjectManager.Me.Position) / 3 * 1000 +
                                                  15000);
                        // Waits while movement continues and the pet is farther than
                        // InteractDistance minus 1.5. The loop ends when movement stops or the
                        // player is close enough.
                        while ((Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause &&
                                unitAttack.IsValid && !unitAttack.IsDead && !unitAttack.IsLootable &&
                                unitAttack.IsNpcWildPets &&
                                unitAttack.Health > 0 && MovementManager.InMovement &&
                                unitAttack.GetDistance > unitAttack.InteractDistance - 1.5))
                        {
                            if (FightEvents.RaiseFightLoop(unitAttack))
                                return;
                            if (timerGoTo.IsReady)
                            {
                                Logging.WriteDebug("StartFight(WoWUnit): GoTo() timeout");
                                return;
                            }
                            // A position at the origin is treated as a failed read of the object.
                            if (unitAttack.Position.DistanceTo2D(Vector3.Zero) < 0.01)
                            {
                                Logging.WriteDebug("StartFight(WoWUnit): Error Object=0 break...");
                                return;
                            }
                            if (unitAttack.Position.DistanceTo(startPosition) > 45f)
                            {
                                Logging.WriteDebug("StartFight(WoWUnit): Target move too far: break...");
                                return;
                            }
                            // The pet moved from where the path was aimed, so the outer loop paths
                            // again with the same timer.
                            if (unitAttack.Position.DistanceTo(unitAttackPosition) > 3.5)
                            {
                                pathAgain = true;
                                break;
                            }
                            if (Conditions.IsAttackedAndCannotIgnore)
                            {
                                Logging.WriteDebug("StartFight(WoWUnit): We are being attacked, can't loot stop here");
                                return;
                            }
                            Thread.Sleep(50);
                        }
                    } while (pathAgain);

                    if (MovementManager.InMovement)
                        MovementManager.StopMove();

                    // Flying players are dismounted, since the interaction happens after landing.
                    if (ObjectManager.ObjectManager.Me.IsFlying && unitAttack.IsValid)
                        MountTask.DismountMount(true, true, 250);

                    // When in combat or attacked, the character only dismounts and gives up,
                    // without starting the battle.
                    if (Conditions.IsAttackedAndCannotIgnore || ObjectManager.ObjectManager.Me.InCombat)
                    {
                        MountTask.DismountMount(true, true, 250);
                        return;
                    }

                    Interact.InteractGameObject(unitAttack.GetBaseAddress, false, false);

                    // Gives the battle up to 3 seconds plus latency to open. This wait ends early
                    // on attack or once the battle starts.
                    Timer attackTimer = new Timer(3000 + Usefuls.Latency);
                    while (!attackTimer.IsReady && Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause &&
                           !Conditions.IsAttackedAndCannotIgnore && !ObjectManager.ObjectManager.Me.IsInPetBattle)
                    {
                        Thread.Sleep(50);
                    }
                }

                // Also reached directly when StartFight is called during a battle already open,
                // for example with guid 0.
                while (Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause &&
                       ObjectManager.ObjectManager.Me.IsInPetBattle)
                {
                    MovementManager.StopMove();
                    if (FightEvents.RaiseFightLoop(ObjectManager.ObjectManager.Target))
                    {
                        return;
                    }
                    // Holding the lock keeps the fight class from being swapped or reloaded during
                    // a pulse.
                    lock (SyncFightClass)
                    {
                        if (FightClassPet != null)
                        {
                            FightClassPet.PulseInCombat();
                        }
                    }
                    // The fight class is pulsed once per second.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception exception)
            {
                Logging.WriteError("StartFight(WoWUnit): " + exception, true);
            }
            finally
            {
                // Runs for every call, including guid 0, early returns and exceptions.
                FightEvents.RaiseFightEndGuid(guid);
            }
        }

        /// <summary>
        /// Returns true only when the file compiled and a type named FightClass, matched without
        /// case, was created as an IFightClassPet. Compile errors are logged and shown in a
        /// blocking message box, and then false is returned so the getter falls back to the default
        /// class.
        /// </summary>
        static bool SetFightClass()
        {
            lock (SyncFightClass)
            {
                try
                {
                    FightClassPet = null;
                    if (!string.IsNullOrWhiteSpace(FightClass) && File.Exists(FightClass))
                    {
                        RunCode.CodeType codeType = RunCode.CodeType.CSharp;
                        // The extension check ignores case, so ".LUA" also selects Lua; any other
                        // file is compiled as C#.
                        if (FightClass.EndsWith(".lua", true, CultureInfo.CurrentCulture))
                        {
                            codeType = RunCode.CodeType.Lua;
                        }
                        string code = File.ReadAllText(FightClass, System.Text.Encoding.UTF8);
                        CompilerResults compilerResults = RunCode.Compile(codeType, code, false, false);
                        if (compilerResults.Errors.HasErrors)
                        {
                            string errors = compilerResults.Errors.Cast<CompilerError>()
                                .Aggregate("Please use API or contact creator: Compilation error(s) FightClass: ", (current, error) => current + ("Line " + error.Line + ": " + error.ErrorText + Environment.NewLine));
                            Logging.WriteError(errors, true);
                            MessageBox.Show(errors);
                        }
                        else
                        {
                            FightClassPet = compilerResults.CompiledAssembly.CreateInstance("FightClass", true) as IFightClassPet;
                            if (FightClassPet == null)
                            {
                                Logging.WriteError("FightClassPet not implemented?", true);
                            }
                            return FightClassPet != null;
                        }
                    }
                }
                catch (Exception exception)
                {
                    Logging.WriteError("SetFightClass(): " + exception, true);
                }
            }
            return false;
        }

        /// <summary>
        /// The contract a loaded fight class must implement; StartFight only calls PulseInCombat.
        /// </summary>
        public interface IFightClassPet
        {
            void PulseInCombat();

            void PulseOutOfCombat();
        }
        private sealed partial class DefaultFightClassPet : IFightClassPet
        {
            Timer _timerAutoOrderPet = new Timer(-1);
            Timer _timerlast = new Timer(-1);
            public void PulseInCombat()
            {
                // process Combat
                if (!PetBattles.ActionSelected() && !PetBattles.IsWaitingOnOpponent())
                {
                    if (!string.IsNullOrWhiteSpace(LuaCode))
                    {
                        Lua.LuaDoString(LuaCode, false);
                        // Waits latency plus 300 ms so the game reflects the Lua's choice before
                        // it is checked again.
                        Thread.Sleep(Usefuls.Latency + 300);
                        if (PetBattles.ActionSelected() || PetBattles.IsWaitingOnOpponent())
                            return;
                    }
                    if (PetBattles.IsDeadPet(PetBattles.PetFaction.Ally, PetBattles.GetActivePet(PetBattles.PetFaction.Ally)))
                    {
                        PetBattles.ChangeToBestPet();
                        return;
                    }

                    if (CalculateChangePet())
                    {
                        PetBattles.ChangeToBestPet();
                        return;
                    }
                    // With no usable ability, the turn is skipped instead of left open.
                    if (PetBattles.GetNumberUsableAbility() <= 0)
                    {
                        PetBattles.SkipTurn();
                        return;
                    }
                    if (CalculateUseTrap())
                    {
                        PetBattles.UseTrap();
                        return;
                    }
                    // With PetBattlesDontFight set, no ability is used, and the turn stays open
                    // for the next pulse to decide.
                    if (!PetBattlesDontFight)
                        PetBattles.UseBestAbility();
                }
            }
            public void PulseOutOfCombat()
            {
                // process No combat
                // Automatic management Rez/Heal Old method with item "bandage"
                if (PetBattles.ConditionResurrectBattlePets && !PetBattles.ReviveBattlePets() && PetBattles.AllPetDead())
                {
                    ItemsManager.UseItem(86143);
                    Usefuls.WaitIsCasting();

                    // When all pets are still dead after the item cast, the message is logged at
                    // most once per 20 seconds.
                    if (PetBattles.AllPetDead())
                        if (_timerlast.IsReady)
                        {
                            Logging.Write("POWER WORD: LIFE, or at least the cooldown, is still active!");
                            _timerlast = new Timer(20*1000);
                        }
                }

                // Auto Order by level
                if (AutoOrderPetByLevel && _timerAutoOrderPet.IsReady)
                {
                    PetBattles.AutoOrderPetInJournalByLevel();
                    _timerAutoOrderPet = new Timer(1000 * 60);
                }
            }
        }
    }
}
