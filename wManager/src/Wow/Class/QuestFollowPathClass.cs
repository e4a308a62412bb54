/*
 * Completes a quest by walking Path. The bot may first go to Path[0], then builds a MovementLoop
 * once and keeps it until Reset. With IsHotSpots, consecutive points are joined by pathfinder
 * routes, closing back to the first when IsLoop is set; otherwise the points are used as given.
 * Each Pulse rejoins the nearest loop point when farther than 4 units, trims passed points on
 * non-looping paths, and runs the loop. IsComplete can instead be met by reaching the last point.
 */
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Bot.States;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.ObjectManager;
using static wManager.Wow.Helpers.PathFinder;

namespace wManager.Wow.Class;

public abstract class QuestFollowPathClass : QuestClass
{
    /// <summary>
    /// Completion means being within 3.5 units of the last Path point, whatever the quest
    /// objectives say.
    /// </summary>
    public bool IsCompleteWhenAtLastPath;

    public List<Vector3> Path = new();

    public bool ForceToStartFirstPosition;

    //Used to define the way the bot have to follow the path
    public bool IsHotSpots;
    public bool IsLoop;

    private MovementLoop _moveLoop;

    protected QuestFollowPathClass()
    {
    }

    /// <summary>
    /// Set once Path[0] is reached so ForceToStartFirstPosition acts only once per Reset.
    /// </summary>
    bool _goToFirstPosition;

    /// <summary>
    /// Forces the loop to be rebuilt and the start position to be revisited on the next Pulse.
    /// </summary>
    public override bool Reset()
    {
        _moveLoop = null;
        _goToFirstPosition = false;

        return base.Reset();
    }

    public override bool Pulse()
    {
        Logging.Status = "Following Path " + Name + " to complete quest.";

        if (Path.Count <= 0)
            return false;

        if (ForceToStartFirstPosition && !_goToFirstPosition)
        {
            // Marked only when ToPosition reports success, otherwise retried on the next pulse.
            if (GoToTask.ToPosition(Path[0]))
                _goToFirstPosition = true;
        }
        else
        {
            if (_moveLoop == null)
            {
                List<Vector3> pathLoop = new();
                if (IsHotSpots)
                {
                    for (int i = 0; i <= Path.Count - 1; i++)
                    {
                        int next;
                        // Example: 3 hotspots with IsLoop give segments 0→1, 1→2, 2→0. Without
                        // IsLoop it stops after 1→2.
                        if (i + 1 > Path.Count - 1)
                        {
                            if (!IsLoop)
                                break;
                            next = 0;
                        }
                        else
                            next = i + 1;

                        pathLoop.AddRange(FindPath(Path[i], Path[next]));
                    }
                }
                else
                    pathLoop.AddRange(Path);

                _moveLoop = new MovementLoop
                {
                    PathLoop = pathLoop,
                    IsLoop = IsLoop
                };
            }

            if (_moveLoop.NeedToRun)
            {
                // Walks to the nearest loop point first, so the loop resumes from where the bot
                // is.
                int nearest = robotManager.Helpful.Math.NearestVector3OfListVectors3(_moveLoop.PathLoop, ObjectManager.ObjectManager.Me.Position);
                if (_moveLoop.PathLoop[nearest].DistanceTo(ObjectManager.ObjectManager.Me.Position) > 4)
                {
                    GoToTask.ToPosition(_moveLoop.PathLoop[nearest]);
                    return true;
                }
                // On a non-looping path, points before the nearest are dropped from the cached
                // list so they are not walked again. Example: nearest 5 removes points 0 to 4.
                if (!IsLoop && nearest != 0)
                    _moveLoop.PathLoop.RemoveRange(0, nearest);
                _moveLoop.Run();
            }
        }

        return true;
    }

    public override bool IsComplete()
    {
        // An empty Path falls back to the objective check.
        if (IsCompleteWhenAtLastPath && Path.Count > 0)
            return Path[Path.Count - 1].DistanceTo(ObjectManager.ObjectManager.Me.Position) <= 3.5;

        return base.IsComplete();
    }
}
