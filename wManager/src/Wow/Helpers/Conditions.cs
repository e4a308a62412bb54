/*
 * Combines game-state checks (in game, not loading, player object valid, player alive) with
 * product-state checks (alive product, started, paused) into layered boolean properties, each
 * formed by AND-ing a narrower one with one more condition, so callers pick the strictest gate
 * they need. IsAttackedAndCannotIgnore decides whether combat should count as an interruption,
 * using a static override flag and two settings. Every value is computed fresh on each get;
 * ForceIgnoreIsAttacked is the only stored state.
 */
using robotManager.Helpful;
using robotManager.Products;
using wManager.Wow.ObjectManager;

namespace wManager.Wow.Helpers
{
    public static class Conditions
    {
        /// <summary>
        /// While true, IsAttackedAndCannotIgnore returns false before any other check; being public
        /// and static, it affects every reader until it is set back.
        /// </summary>
        public static bool ForceIgnoreIsAttacked = false;
	    public static bool InGameAndConnected
	    {
	        get
	        {
	            // The && order means Me.IsValid is read only after Usefuls reports in game and not
	            // loading or connecting.
	            return Usefuls.InGame &&
	                   !Usefuls.IsLoadingOrConnecting &&
	                   ObjectManager.ObjectManager.Me.IsValid;
	        }
        }
        public static bool InGameAndConnectedAndAlive
	    {
            get
            {
                return InGameAndConnected &&
                    !ObjectManager.ObjectManager.Me.IsDeadMe;
            }
        }
        public static bool InGameAndConnectedAndAliveAndProductStarted
        {
            get
            {
                return  InGameAndConnectedAndAlive && 
                    ProductIsStarted;
            }
        }
        public static bool InGameAndConnectedAndProductStarted
        {
            get
            {
                return InGameAndConnected &&
                    ProductIsStarted;
            }
        }
        public static bool InGameAndConnectedAndAliveAndProductStartedNotInPause
        {
            get
            {
                return InGameAndConnectedAndAlive &&
                    ProductIsStartedNotInPause; 
            }
        }
        public static bool InGameAndConnectedAndProductStartedNotInPause
        {
            get
            {
                return InGameAndConnected &&
                       ProductIsStartedNotInPause;
            }
        }
        public static bool IsAttackedAndCannotIgnore
        {
            get
            {
                if (ForceIgnoreIsAttacked)
                    return false;
                if (!InGameAndConnectedAndAlive)
                    return false;
                if (ObjectManager.ObjectManager.Me.IsOnTaxi)
                    return false;
                // With IgnoreFightWhenInMove on, moving out of combat is never treated as
                // attacked, and moving in combat is also ignored when not in the movement loop or
                // when Math.DistanceListVectors3 of the current path exceeds 60.
                if (wManagerSetting.CurrentSetting.IgnoreFightWhenInMove)
                    if (MovementManager.InMovement &&
                        (!ObjectManager.ObjectManager.Me.InCombat ||
                         (ObjectManager.ObjectManager.Me.InCombat &&
                         (!MovementManager.InMovementLoop ||
                         Math.DistanceListVectors3(MovementManager.CurrentPath, null) > 60))))
                        return false;
                // In combat counts unless mounted; mounted counts only when IgnoreFightGoundMount
                // is off and the player is not flying. Example: in combat, mounted, setting off,
                // on the ground gives true; the same while flying gives false.
                return ObjectManager.ObjectManager.Me.InCombat &&
                    (!ObjectManager.ObjectManager.Me.IsMounted ||
                    (!wManagerSetting.CurrentSetting.IgnoreFightGoundMount &&
                    !ObjectManager.ObjectManager.Me.IsFlying));
            }
        }

        public static bool ProductIsStarted
        {
            // ProductInPause and ProductIsStartedNotInPause both build on this, so a product that
            // is not started is never reported as paused.
            get { return Products.IsAliveProduct && Products.IsStarted; }
        }
        public static bool ProductInPause
        {
            get { return ProductIsStarted && Products.InPause; }
        }
        public static bool ProductIsStartedNotInPause
        {
            get { return ProductIsStarted && !ProductInPause; }
        }
    }
}
