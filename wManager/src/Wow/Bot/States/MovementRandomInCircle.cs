using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using System;
using System.Collections.Generic;
using wManager.Wow.ObjectManager;
using wManager.Wow.Helpers;
using wManager.Wow.Bot.Tasks;
using MathLib = robotManager.Helpful.Math;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Wanders to random reachable points inside a circle, optionally flying above the ground path.
    /// </summary>
    public class MovementRandomInCircle : State
    {      
        #region Parameters  
        /// <summary>
        /// The center of the circle in which to move randomly
        /// </summary>      
        public Vector3 CenterCircle = new Vector3();
        /// <summary>
        /// The radius of the circle in which to move randomly
        /// </summary>
        public float RadiusCircle = 300;
        /// <summary>
        /// The height range in which it will move if the bot has a flying rideable mount
        /// </summary>
        public float HeightFlight = 30;
        /// <summary>
        /// To force the use of a flying rideable mount to access randomly generated points.
        /// </summary>
        public bool UseFlyingMount; // default false

        /// <summary>
        /// StuckCount when the current path started; a change while moving makes NeedToRun pick a
        /// new point.
        /// </summary>
        private int _lastStuckCount;
        #endregion

        #region Constructors
        public MovementRandomInCircle() { }
        #endregion

        #region Helper Functions    
        public override string DisplayName => "MovementRandomInCircle : Main State";

        public override bool NeedToRun
        {
            get
            {
                if (!Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause ||
                    Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
                    return false;
                // Work to do
                if (MovementManager.InMovement && _lastStuckCount == MovementManager.StuckCount)
                    return false;
                return true;
            }
        }

        public override void Run()
        {
            Vector3 vectorOfRandomCircle = new Vector3();
            List<Vector3> path = null;
            float hauteurSol = 0;
            try
            {
                // At most six attempts; a failed one leaves path null and the loop tries again.
                for (int nbrEssai = 0; nbrEssai <= 5 && path == null; nbrEssai++)
                {
                    Vector3 unRandomPoint = MathLib.GetRandomPointInCircle(CenterCircle, RadiusCircle);
                    // Points on or beyond the edge are dropped.
                    if (unRandomPoint.DistanceTo2D(CenterCircle) < RadiusCircle)
                    {
                        vectorOfRandomCircle = unRandomPoint;
                        hauteurSol = PathFinder.GetZPosition(vectorOfRandomCircle);
                        // A height of about 0 is taken as no ground found, so the point is
                        // skipped.
                        if (System.Math.Abs(hauteurSol) <= 0.001)
                            continue;
                        vectorOfRandomCircle.Z = hauteurSol;
                        Vector3 positionMe = ObjectManager.ObjectManager.Me.Position;
                        // When flying, the path starts from the ground under the character rather
                        // than from its current height.
                        if (ObjectManager.ObjectManager.Me.IsFlying)
                        {
                            positionMe.Z = PathFinder.GetZPosition(positionMe);
                        }
                        bool mountIsNeed;
                        path = PathFinder.FindPath(positionMe, vectorOfRandomCircle, Usefuls.ContinentNameMpq, out mountIsNeed);
                        // An empty path is rejected, as is a failed one (mountIsNeed receives
                        // FindPath's success) unless a flying mount is forced and available.
                        if (path.Count > 0 && (mountIsNeed || (UseFlyingMount && MountTask.GetMountCapacity() == MountTask.MountCapacity.Fly)))
                        {
                            if (UseFlyingMount && MountTask.GetMountCapacity() == MountTask.MountCapacity.Fly)
                            {
                                if (path.Count > 1)
                                    path.RemoveAt(0); // remove first point (my position) 
                                // Drops each point closer than 8 yards in 2D to the one before it,
                                // while more than two points remain.
                                for (int i = 0; i <= path.Count - 1 && path.Count > 2; i++)
                                {
                                    if (i + 1 <= path.Count - 1 && path[i].DistanceTo2D(path[i + 1]) < 8)
                                    {
                                        path.RemoveAt(i + 1);
                                        i--;
                                    }
                                }
                                for (int i = 0; i <= path.Count - 1; i++)
                                {
                                    // Raises every point by HeightFlight plus 0 to 7, e.g. 30
                                    // gives about 30 to 37 above the ground path.
                                    path[i].Z += (HeightFlight + Others.Random(0, 7));
                                    path[i].SetFlying();
                                }
                            }
                            _lastStuckCount = MovementManager.StuckCount;
                            break;
                        }
                        else
                            path = null;
                    }
                }
            }
            catch { }
            // Move        
            if (path != null && path.Count > 0)
            {
                // If no attempt succeeded nothing moves; NeedToRun stays true and the next run
                // tries again.
                MovementManager.Go(path);
            }
        }
        #endregion
    }
}
