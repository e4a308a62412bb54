/*
 * Starts a fight with the nearest living unit that is in combat and targets the player, whenever
 * the conditions say the player is attacked and cannot ignore it.
 */
using System;
using System.Linq;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// When the player is attacked, fights the nearest unit attacking it.
    /// </summary>
    public class IsAttacked : State
    {
        public override string DisplayName => "Is attacked";

        public override bool NeedToRun => Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause && Conditions.IsAttackedAndCannotIgnore;

        public override void Run()
        {
            try
            {
                ulong me = ObjectManager.ObjectManager.Me.Guid;
                // The units are filtered before the nearest is picked: each must be alive, in
                // combat and targeting the player's guid. When none is left, the result is not
                // valid and Run starts no fight.
                WoWUnit attacker = ObjectManager.ObjectManager.GetNearestWoWUnit(ObjectManager.ObjectManager.GetObjectWoWUnit()
                    .Where(u => u.IsAlive && u.InCombat && u.Target == me).ToList());
                if (attacker.IsValid)
                    Fight.StartFight(attacker.Guid);
            }
            catch (Exception e)
            {
                Logging.WriteError("IsAttacked > Run(): " + e, true);
            }
        }
    }
}
