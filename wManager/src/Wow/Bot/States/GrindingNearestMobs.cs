using robotManager.Helpful;
using wManager.Wow.Enums;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Fights the nearest hostile mob of the zone; with AttackMobsForExperience, the neutral ones
    /// too.
    /// </summary>
    public class GrindingNearestMobs : Grinding
    {
        public bool AttackMobsForExperience;
        public Vector3 CenterGinderZone = new Vector3();
        public float RadiusGrinderZone = 100;

        public override string DisplayName => "Grinding nearest mobs";

        protected override bool IsTarget(WoWUnit unit)
        {
            return unit.IsAttackable && (AttackMobsForExperience || unit.Reaction <= WoWUnitReaction.Hostile) &&
                   unit.Position.DistanceTo(CenterGinderZone) <= RadiusGrinderZone;
        }
    }
}
