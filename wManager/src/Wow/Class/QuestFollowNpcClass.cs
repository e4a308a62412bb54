/*
 * Completes a quest by staying near an NPC found by NpcEntry, optionally fighting whatever that
 * NPC is fighting. Each Pulse reuses the cached unit while it is valid; otherwise it takes the
 * nearest unit with that entry, and with none found it walks to StartPosition if one is set.
 * Movement is issued only when the NPC is farther than FollowDistance and either the bot is idle
 * or the NPC has moved over 4 units since the last order. The bot also mounts to match the NPC.
 */
using System.Collections.Generic;
using robotManager.Helpful;
using wManager.Wow.Bot.Tasks;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using static wManager.Wow.Helpers.Fight;
using static wManager.Wow.Helpers.LongMove;
using static wManager.Wow.Helpers.MovementManager;
using static wManager.Wow.Helpers.PathFinder;
using static wManager.Wow.Helpers.TraceLine;

namespace wManager.Wow.Class;

public abstract class QuestFollowNpcClass : QuestClass
{
    /// <summary>
    /// Vector3.Zero means no fallback spot, so Pulse stays put when the NPC is missing.
    /// </summary>
    public Vector3 StartPosition = Vector3.Zero;
    public bool Assist = true;
    public int NpcEntry;
    public float FollowDistance = 10;
    /// <summary>
    /// NPC position at the last move order, compared on each pulse to decide whether to re-issue
    /// movement while moving.
    /// </summary>
    Vector3 _lastKnowNpcPosition = Vector3.Zero;
    /// <summary>
    /// Cached between pulses until it stops being valid.
    /// </summary>
    private WoWUnit _npc;

    protected QuestFollowNpcClass()
    {
    }

    public override bool Pulse()
    {
        Logging.Status = "Following NPC " + Name + " to complete quest.";

        if (_npc == null || !_npc.IsValid)
            _npc = ObjectManager.ObjectManager.GetNearestWoWUnit(ObjectManager.ObjectManager.GetWoWUnitByEntry(NpcEntry));
        if (_npc == null || !_npc.IsValid)
        {
            if (StartPosition.DistanceTo(Vector3.Zero) > 0.01)
                GoToTask.ToPosition(StartPosition);
        }
        else
        {
            if (Assist)
                //Useful when follow NPC serve to protect it.
            {
                // Joins only when the NPC is in combat with a target that is valid, neutral or
                // hostile, alive and attackable, and returns true after starting the fight.
                if (_npc.Target.IsNotZero() && _npc.InCombat)
                {
                    WoWUnit pTarget = new(ObjectManager.ObjectManager.GetObjectByGuid(_npc.Target).GetBaseAddress);
                    if (pTarget.IsValid)
                        if (pTarget.Reaction <= WoWUnitReaction.Neutral && !pTarget.IsDead && pTarget.IsAttackable)
                        {
                            StartFight(pTarget.Guid);
                            return true;
                        }
                }
            }

            // && binds tighter than ||. Example: bot already moving, NPC 15 away with
            // FollowDistance 10 and 6 units from its last recorded position, so movement is
            // re-issued.
            if (!MovementManager.InMovement && _npc.GetDistance > FollowDistance
                || _lastKnowNpcPosition.DistanceTo(_npc.Position) > 4 && _npc.GetDistance > FollowDistance)
            {
                if (_npc.IsMounted && _npc.IsFlying)
                    MountTask.Mount(true, MountTask.MountCapacity.Fly);
                else if (_npc.IsMounted)
                    MountTask.Mount(true, MountTask.MountCapacity.Feet);

                _lastKnowNpcPosition = _npc.Position;
                // When TraceLineGo returns false the bot moves straight to the NPC. Otherwise it
                // flies a decollided path, or walks a pathfinder route when not flying.
                if (!TraceLineGo(_npc.Position))
                    MoveTo(_npc.Position);
                else if (ObjectManager.ObjectManager.Me.IsFlying)
                    MoveTo(DecollideFlightPath(_npc.Position));
                else
                {
                    List<Vector3> path = FindPath(_npc.Position);
                    if (path is { Count: > 0 })
                    {
                        Go(path);
                        return true;
                    }
                }
            }
        }
        // Reached after a straight move, the fallback to StartPosition or no move, so only a fight
        // or a started path return true.
        return false;
    }
}
