using System.Collections.Generic;
using robotManager.FiniteStateMachine;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Fights the nearest unit of the entries or factions targeted; with PetBattle, the nearest
    /// wild battle pet, in a pet battle.
    /// </summary>
    public class Grinding : State
    {
        private const float SearchRadius = 60;

        public List<int> EntryTarget = new List<int>();
        public List<uint> FactionsTarget = new List<uint>();
        public bool PetBattle;

        /// <summary>
        /// The unit the last NeedToRun found (not valid for none).
        /// </summary>
        public WoWUnit UnitTarget { get; private set; } = new WoWUnit(0);

        public override string DisplayName => "Grinding";

        protected virtual bool IsTarget(WoWUnit unit)
        {
            if (unit.GetDistance > SearchRadius)
                return false;
            if (PetBattle)
                return unit.IsNpcWildPets && unit.IsAlive;
            return unit.IsAttackable && (EntryTarget.Contains(unit.Entry) || FactionsTarget.Contains((uint) unit.Faction));
        }

        public override bool NeedToRun
        {
            get
            {
                if (!Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause || Conditions.IsAttackedAndCannotIgnore)
                    return false;
                UnitTarget = ObjectManager.ObjectManager.GetNearestWoWUnit(ObjectManager.ObjectManager.GetObjectWoWUnit()
                    .FindAll(u => IsTarget(u) && !wManagerSetting.IsBlackListedAllConditions(u)));
                return UnitTarget.IsValid;
            }
        }

        public override void Run()
        {
            if (PetBattle)
                FightBattlePet.StartFight(UnitTarget.Guid);
            else
                Fight.StartFight(UnitTarget.Guid);
        }
    }
}
