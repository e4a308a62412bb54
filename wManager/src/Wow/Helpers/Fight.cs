using System;
using System.Threading;
using robotManager.Helpful;
using wManager.Events;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// Fights a unit until it is dead: targets it, goes in range and attacks it with the game's
    /// auto-attack, while the fight class loaded (CustomClass) acts on its own thread.
    /// </summary>
    public static class Fight
    {
        private static volatile bool _stop;

        public static void StartFight(ulong guid)
        {
            try
            {
                var unit = new WoWUnit(ObjectManager.ObjectManager.GetObjectByGuid(guid).GetBaseAddress);
                if (!unit.IsValid || unit.IsDead)
                {
                    Logging.WriteDebug("Fight > StartFight: no living unit of guid " + guid);
                    return;
                }
                if (FightEvents.RaiseFightStart(unit))
                    return;
                _stop = false;
                Logging.Write("Fight " + unit.Name);
                if (ObjectManager.ObjectManager.Me.IsMounted)
                    MountTask.DismountMount();
                Interact.InteractGameObject(unit.GetBaseAddress, false, false);
                while (!_stop && Conditions.InGameAndConnectedAndAlive && unit.IsValid && !unit.IsDead)
                {
                    if (FightEvents.RaiseFightLoop(unit))
                        return;
                    if (unit.GetDistance > unit.InteractDistance)
                    {
                        if (!MovementManager.InMovement)
                        {
                            if (!TraceLine.TraceLineGo(unit.Position))
                                MovementManager.MoveTo(unit.Position);
                            else
                                MovementManager.Go(PathFinder.FindPath(unit.Position), false);
                        }
                    }
                    else
                    {
                        if (MovementManager.InMovement)
                            MovementManager.StopMove();
                        Lua.LuaDoString("StartAttack()");
                    }
                    Thread.Sleep(100);
                }
                if (unit.IsDead)
                {
                    Statistics.Kills++;
                    Logging.Write(unit.Name + " killed.");
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("Fight > StartFight(ulong guid): " + e, true);
            }
            finally
            {
                FightEvents.RaiseFightEndGuid(guid);
            }
        }

        /// <summary>
        /// Ends the fight in progress and the game's auto-attack.
        /// </summary>
        public static void StopFight()
        {
            try
            {
                _stop = true;
                Lua.LuaDoString("StopAttack()");
            }
            catch (Exception e)
            {
                Logging.WriteError("Fight > StopFight(): " + e, true);
            }
        }
    }
}
