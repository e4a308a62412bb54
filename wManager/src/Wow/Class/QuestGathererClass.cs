/*
 * Completes a quest by gathering objects whose entries are in EntryIdObjects while roaming
 * HotSpots. The Farming state and the MovementLoop are both created on the first Pulse and reused
 * afterwards. Gathering takes priority, and the loop runs only when Farming has nothing to do.
 * With IsHotspots, consecutive hotspots are joined by pathfinder routes, with the last linked back
 * to the first.
 */
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Bot.States;
using wManager.Wow.Helpers;

namespace wManager.Wow.Class;

public abstract class QuestGathererClass : QuestClass
{
    public List<int> EntryIdObjects = new();

    public List<Vector3> HotSpots = new();

    /// <summary>
    /// When false, the hotspots are used directly as path points.
    /// </summary>
    public bool IsHotspots = true;
    Farming _searchGather;
    MovementLoop _moveLoop;

    protected QuestGathererClass()
    {
    }

    public override bool Pulse()
    {
        Logging.Status = "Gathering Objects " + Name + " to complete quest.";

        // ByGatherEntryOnly limits Farming to the listed entries.
        _searchGather ??= new Farming
        {
            GatherEntry = EntryIdObjects,
            ByGatherEntryOnly = true
        };

        if (_moveLoop == null)
        {
            List<Vector3> newListHotSpot = new();
            if (IsHotspots)
            {
                for (int i = 0; i <= HotSpots.Count - 1; i++)
                {
                    int endOfLine;
                    // Example: 3 hotspots give 0→1, 1→2, 2→0. A single hotspot gives a route from
                    // it to itself.
                    if (i + 1 > HotSpots.Count - 1)
                        endOfLine = 0;
                    else
                        endOfLine = i + 1;

                    newListHotSpot.AddRange(PathFinder.FindPath(HotSpots[i], HotSpots[endOfLine]));
                }
            }
            else
                newListHotSpot.AddRange(HotSpots);

            // Built once, so later edits to HotSpots do not reach the loop.
            _moveLoop = new MovementLoop
            {
                PathLoop = newListHotSpot
            };
        }

        if (_searchGather.NeedToRun)
            _searchGather.Run();
        else
        if (_moveLoop.NeedToRun)
            _moveLoop.Run();

        return true;
    }
}
