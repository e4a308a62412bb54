/*
 * A state that trains once per level: when the player's level is above the last level trained and
 * a living class trainer is in sight, it records the level, goes to the nearest such trainer,
 * interacts with it, buys every service the trainer lists as available, and then refreshes the
 * spell book.
 */
using System;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using static wManager.Wow.Patchables.Descriptors;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// At each level not trained at yet, goes to the nearest class trainer in sight and learns
    /// what it offers.
    /// </summary>
    public class Trainers : State
    {
        /// <summary>
        /// Last level trained at; it starts at 0, so the first check after launch trains at any
        /// level.
        /// </summary>
        private int _levelTrained;

        public override string DisplayName => "Trainers";

        private static WoWUnit Trainer => ObjectManager.ObjectManager.GetNearestWoWUnit(ObjectManager.ObjectManager.GetObjectWoWUnit()
            .FindAll(u => (u.NpcFlags & UnitNPCFlags.ClassTrainer) != 0 && u.IsAlive));

        public override bool NeedToRun => Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause && !Conditions.IsAttackedAndCannotIgnore &&
                                          ObjectManager.ObjectManager.Me.Level > _levelTrained && Trainer.IsValid;

        public override void Run()
        {
            try
            {
                // The level is saved before the trip, so a trip that fails or throws is not tried
                // again until the next level.
                _levelTrained = ObjectManager.ObjectManager.Me.Level;
                WoWUnit trainer = Trainer;
                Logging.Write("Train at " + trainer.Name);
                if (!GoToTask.ToPositionAndIntecractWithNpc(trainer.Position, trainer.Entry))
                    return;
                Lua.LuaDoString("for i = 1, GetNumTrainerServices() do if select(3, GetTrainerServiceInfo(i)) == 'available' then BuyTrainerService(i) end end");
                SpellManager.UpdateSpellBook();
            }
            catch (Exception e)
            {
                Logging.WriteError("Trainers > Run(): " + e, true);
            }
        }
    }
}
