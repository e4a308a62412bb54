using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using robotManager.Helpful;
using wManager.Wow.Enums;

namespace wManager.Wow.Helpers
{
    /// <summary>
    /// Moves the player along a path, point by point, by the game's click-to-move, on a thread of
    /// its own: to the path's end, or round a loop until stopped. A new move replaces the last.
    /// </summary>
    public static class MovementManager
    {
        private const float Precision = 1.5f; // a point is reached this near
        private const int StuckTimeMs = 2000; // less than a yard moved in this time is stuck
        private static readonly object _lock = new object();
        private static List<Vector3> _path = new List<Vector3>();
        private static int _moveId; // the current move; a thread of an older one ends
        private static bool _inMovement;
        private static bool _loop;

        public static bool InMovement
        {
            get { return _inMovement; }
        }

        public static bool InMovementLoop
        {
            get { return _inMovement && _loop; }
        }

        /// <summary>
        /// The index, in CurrentPathOrigine, of the point the player goes to.
        /// </summary>
        public static int PointId { get; private set; }

        public static int StuckCount { get; private set; }

        /// <summary>
        /// The path as it was given.
        /// </summary>
        public static List<Vector3> CurrentPathOrigine
        {
            get
            {
                lock (_lock)
                    return _path;
            }
        }

        /// <summary>
        /// The points still ahead.
        /// </summary>
        public static List<Vector3> CurrentPath
        {
            get
            {
                lock (_lock)
                    return _path.Skip(PointId).ToList();
            }
        }

        public static void MoveTo(Vector3 position)
        {
            Go(new List<Vector3> {position});
        }

        /// <summary>
        /// Follows the path to its end; checkStuck counts the times the player stops short.
        /// </summary>
        public static void Go(List<Vector3> path, bool checkStuck = true)
        {
            Start(path, checkStuck, false, 0);
        }

        /// <summary>
        /// Follows the path round and round from that point, until stopped or replaced.
        /// </summary>
        public static void GoLoop(List<Vector3> path, bool checkStuck, int pointId)
        {
            Start(path, checkStuck, true, pointId);
        }

        /// <summary>
        /// Ends the move and stops the player.
        /// </summary>
        public static void StopMove()
        {
            try
            {
                lock (_lock)
                {
                    _moveId++;
                    _inMovement = false;
                }
                StopMoveTo();
            }
            catch (Exception e)
            {
                Logging.WriteError("MovementManager > StopMove(): " + e, true);
            }
        }

        /// <summary>
        /// Stops the player's current click-to-move.
        /// </summary>
        public static void StopMoveTo()
        {
            try
            {
                ClickToMove.CGPlayer_C__ClickToMove(0, 0, 0, 0, ClickToMoveType.None, 0);
            }
            catch (Exception e)
            {
                Logging.WriteError("MovementManager > StopMoveTo(): " + e, true);
            }
        }

        private static void Start(List<Vector3> path, bool checkStuck, bool loop, int pointId)
        {
            try
            {
                lock (_lock)
                {
                    int id = ++_moveId;
                    _path = path ?? new List<Vector3>();
                    _loop = loop;
                    PointId = pointId;
                    _inMovement = _path.Count > 0;
                    if (_inMovement)
                        new Thread(() => Follow(id, checkStuck)) {IsBackground = true, Name = "MovementManager"}.Start();
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("MovementManager > Go(List<Vector3> path): " + e, true);
            }
        }

        private static void Follow(int id, bool checkStuck)
        {
            try
            {
                var stuckTimer = new robotManager.Helpful.Timer(StuckTimeMs);
                Vector3 lastPosition = ObjectManager.ObjectManager.Me.Position;
                while (true)
                {
                    Vector3 point;
                    lock (_lock)
                    {
                        if (id != _moveId)
                            return;
                        if (PointId >= _path.Count)
                        {
                            if (!_loop)
                            {
                                _inMovement = false;
                                return;
                            }
                            PointId = 0;
                        }
                        point = _path[PointId];
                    }
                    Vector3 me = ObjectManager.ObjectManager.Me.Position;
                    if (me.DistanceTo(point) <= Precision)
                    {
                        lock (_lock)
                            if (id == _moveId)
                                PointId++;
                        continue;
                    }
                    ClickToMove.CGPlayer_C__ClickToMove(point.X, point.Y, point.Z, 0, ClickToMoveType.Move, 0.5f);
                    if (stuckTimer.IsReady)
                    {
                        if (checkStuck && me.DistanceTo(lastPosition) < 1)
                            StuckCount++;
                        lastPosition = me;
                        stuckTimer.Reset();
                    }
                    Thread.Sleep(50);
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("MovementManager > Follow(): " + e, true);
                lock (_lock)
                    if (id == _moveId)
                        _inMovement = false;
            }
        }
    }
}
