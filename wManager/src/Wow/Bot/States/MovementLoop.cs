using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using System;
using System.Collections.Generic;
using System.Linq;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using MathLib = robotManager.Helpful.Math;

namespace wManager.Wow.Bot.States
{
    public class MovementLoop : State
    {
        #region Properties      
        /// <summary>
        /// Path index reached on the last loop run, with the continent it was recorded on; -1 means
        /// none.
        /// </summary>
        private int _lastIndexOnLoad = -1;
        private int _lastContinentId = -1;
        /// <summary>
        /// Set to true to create additional tasks that will randomise movement at each iteration.
        /// </summary>
        public bool RandomisePath;
        /// <summary>
        /// Maximum random radius distance to add to the path (number of yards added to X or Y)
        /// </summary>
        public double RandomiseDistanceMax = 2.5;
        /// <summary>
        /// Set to false to create a path of points, and to true to create a loop of points.
        /// </summary>
        public bool IsLoop = true;
        /// <summary>
        /// Set to true to return to the last position in a path that has been made into a loop.
        /// </summary>
        public bool ReturnToLastPositionWhenLoop;
        /// <summary>
        /// The path to follow or the loop to execute.
        /// </summary>
        private List<Vector3> _pathLoop;
        /// <summary>
        /// The points the loop moves along: PathLoop, or after a randomised run its copy with the
        /// random offsets.
        /// </summary>
        private List<Vector3> _thePathLoop;
        public List<Vector3> PathLoop
        {
            get { return _pathLoop; }
            set
            {
                // The saved index belongs to the previous list, so it is cleared with every new
                // path.
                _lastIndexOnLoad = -1;
                _pathLoop = _thePathLoop = value;
            }
        }
        public override string DisplayName => "MovementLoop : Main State";
        #endregion

        #region Constructors
        public MovementLoop(List<Vector3> pathLoop)
        {
            PathLoop = pathLoop;
        }

        public MovementLoop() { }

        #endregion

        #region Helper functions
        public override bool NeedToRun
        {
            get
            {
                if (!Wow.Helpers.Conditions.InGameAndConnectedAndAliveAndProductStartedNotInPause ||
                    Wow.Helpers.Conditions.IsAttackedAndCannotIgnore)
                    return false;

                if (PathLoop == null || PathLoop.Count <= 0)
                    return false;

                // Update lastWalkedIndex the first time we found someone in movement.
                if (MovementManager.InMovement)
                {
                    // Only movement along this same loop is recorded, and only when the point
                    // changes.
                    if (ReturnToLastPositionWhenLoop &&
                        IsLoop &&
                        MovementManager.InMovementLoop &&
                        MovementManager.PointId != _lastIndexOnLoad &&
                        MathLib.SameListVectors3(MovementManager.CurrentPathOrigine, _thePathLoop))
                    {
                        _lastIndexOnLoad = MovementManager.PointId;
                        _lastContinentId = Usefuls.ContinentId;
                    }
                    // Never interrupts movement already in progress, whoever started it.
                    return false;
                }
                return true;
            }
        }

        public override void Run()
        {
            // Starts from the point nearest the character unless a saved loop index from the same
            // continent is still inside the list.
            int i = MathLib.NearestVector3OfListVectors3(PathLoop, ObjectManager.ObjectManager.Me.Position);
            if (ReturnToLastPositionWhenLoop)
            {
                if (IsLoop && _lastIndexOnLoad >= 0 && _lastIndexOnLoad < PathLoop.Count &&
                    _lastContinentId == Usefuls.ContinentId)
                {
                    i = _lastIndexOnLoad;
                }
            }

            // A point the current mount cannot reach by swimming or flying is treated like a
            // ground point.
            if (PathLoop[i].IsGround() ||
                PathLoop[i].IsSwimming() && Bot.Tasks.MountTask.GetMountCapacity() != Bot.Tasks.MountTask.MountCapacity.Swimm ||
                PathLoop[i].IsFlying() && Bot.Tasks.MountTask.GetMountCapacity() != Bot.Tasks.MountTask.MountCapacity.Fly)
            {
                // If farther than 7 yards or TraceLineGo is true, it paths there first and
                // returns; the loop itself starts on a later run.
                if (PathLoop[i].DistanceTo(ObjectManager.ObjectManager.Me.Position) > 7 ||
                    TraceLine.TraceLineGo(PathLoop[i]))
                {
                    if (IsLoop && wManagerSetting.CurrentSetting.UseMount)
                    {
                        Bot.Tasks.MountTask.Mount();
                    }
                    MovementManager.Go(PathFinder.FindPath(PathLoop[i]), true);
                    return;
                }
            }
            // Random offsets go into a copy of the points, so each run starts from the recorded
            // route.
            List<Vector3> ThePathLoop = _thePathLoop = RandomisePath ? PathLoop.Select(p => new Vector3(p)).ToList() : PathLoop;
            try
            {
                if (RandomisePath)
                {
                    int r;
                    // Offsets are drawn in tenths of a yard: with 2.5 the draw is between -25 and
                    // 25, about -2.5 to 2.5 yards. Z changes only for flying points.
                    double offsetMaxTenths = RandomiseDistanceMax * 10;
                    for (int i2 = 0; i2 < ThePathLoop.Count; i2++)
                    {
                        try
                        {
                            r = Others.Random(-(int)offsetMaxTenths, (int)offsetMaxTenths);
                            if (r != 0) ThePathLoop[i2].X += (r / 10.0f);

                            r = Others.Random(-(int)offsetMaxTenths, (int)offsetMaxTenths);
                            if (r != 0) ThePathLoop[i2].Y += (r / 10.0f);

                            r = Others.Random(-(int)offsetMaxTenths, (int)offsetMaxTenths);
                            if (ThePathLoop[i2].IsFlying() && r != 0) ThePathLoop[i2].Z += (r / 10.0f);
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch { }
            // GoLoop resumes at index i; a plain path is followed from its first point.
            if (IsLoop)
                MovementManager.GoLoop(ThePathLoop, true, i);
            else
                MovementManager.Go(ThePathLoop, true);
        }
        #endregion
    }
}
