// Stand-in for the game client: units that walk their routes, the player's auto-attack, which
// hurts its target until it dies, units in combat attacking the player, the player's health
// coming back out of combat, and the player's death: releasing the spirit and retrieving the
// corpse.
using System;
using System.Linq;

namespace MemoryRobot
{
    internal partial class Game
    {
        private const float MeleeRange = 5;
        private const int AttackDamage = 10; // a tick

        private void RegisterUnitsLua()
        {
            var g = _lua.Globals;
            g["StartAttack"] = (Action) (() =>
            {
                var target = FindObject(World.Me.Target) as WorldUnit;
                if (World.Me.Attacking || target == null || target.Health <= 0)
                    return;
                World.Me.Attacking = true;
                target.InCombat = true;
                Print("attack " + target.Name);
            });
            g["StopAttack"] = (Action) (() => World.Me.Attacking = false);
            g["RepopMe"] = (Action) (() =>
            {
                if (World.Me.Health > 0 || World.Me.Ghost)
                    return;
                World.Me.Ghost = true;
                Print("release spirit");
            });
            g["RetrieveCorpse"] = (Action) (() =>
            {
                if (!World.Me.Ghost)
                    return;
                World.Me.Ghost = false;
                World.Me.Health = World.Me.MaxHealth;
                Print("retrieve corpse");
            });
        }

        private static float Distance(WorldObject a, float x, float y, float z)
        {
            return (float) Math.Sqrt((x - a.X) * (x - a.X) + (y - a.Y) * (y - a.Y) + (z - a.Z) * (z - a.Z));
        }

        /// <summary>
        /// A tick: each unit walks a step of its route, the player's auto-attack hurts its target
        /// in melee range, and the units in combat target the player.
        /// </summary>
        private void UnitsTick()
        {
            foreach (var unit in World.Units.Concat(World.Players).Where(u => u.RouteIndex < u.Route.Count && u.Health > 0))
            {
                var point = unit.Route[unit.RouteIndex];
                if (StepToward(unit, point.X, point.Y, point.Z))
                {
                    unit.Mounted = point.Mounted;
                    unit.RouteIndex++;
                }
            }

            var me = World.Me;
            var target = FindObject(me.Target) as WorldUnit;
            if (me.Attacking && (target == null || target.Health <= 0))
                me.Attacking = false;
            if (me.Attacking && Distance(target, me.X, me.Y, me.Z) <= MeleeRange)
            {
                target.Health = Math.Max(0, target.Health - AttackDamage);
                if (target.Health == 0)
                {
                    target.InCombat = false;
                    target.Lootable = true;
                    me.Attacking = false;
                    Print(target.Name + " dies");
                    QuestCredit(target.Entry);
                }
            }
            foreach (var unit in World.Units.Where(u => u.InCombat))
                unit.Target = me.Guid;
            me.InCombat = World.Units.Any(u => u.InCombat && u.Health > 0);
            if (!me.InCombat && me.Health > 0 && !me.Ghost)
                me.Health = Math.Min(me.MaxHealth, me.Health + Math.Max(1, me.MaxHealth / 50));
        }
    }
}
