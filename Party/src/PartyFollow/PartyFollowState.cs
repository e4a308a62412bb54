/*
 * An engine state that keeps the character near one chosen player. Every 250 ms, while in game and
 * not already moving, it finds that player by the configured name or as the home party leader. It
 * moves toward them once they are farther than the follow distance, either directly or along a
 * computed path depending on a trace-line check. It mounts to match a mounted or flying target,
 * and dismounts once the target is on foot and the character has stopped. All tuning is read from
 * PartySetting.CurrentSetting on each run.
 */
#define TRACE

using System;
using System.Collections.Generic;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using wManager.Wow.Bot.Tasks;
using static wManager.Wow.Bot.Tasks.MountTask;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using System.Runtime.CompilerServices;
using Party.Bot;
using Party;

namespace PartyFollow
{
    internal class PartyFollowState : State
    {
        public bool Enabled;
        /// <summary>
        /// Throttle: a new timer starts ready so the first check passes, and each Run replaces it
        /// with a 250 ms timer.
        /// </summary>
        private Timer _timer = new Timer();
        /// <summary>
        /// Where the target stood when the last move was issued; it starts at Vector3.Zero, so the
        /// first drift check usually passes.
        /// </summary>
        private Vector3 _lastTargetPosition = Vector3.Zero;
        /// <summary>
        /// Read live, so edits to the setting take effect on the next run.
        /// </summary>
        private float _followDistance => PartySetting.CurrentSetting.FollowDistance;
        private ulong _targetGuid;

        /// <summary>
        /// Fixed at 5; the setter discards values, so the Priority given at construction does not
        /// change it.
        /// </summary>
        public override int Priority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 5;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public override string DisplayName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StringTable.v2yAPv0Ev(210);
            }
        }

        public override bool NeedToRun
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!Usefuls.InGame || Usefuls.IsLoadingOrConnecting)
                {
                    return false;
                }
                // Beyond the in-game checks, only the timer gates this state, allowing at most one
                // run per 250 ms.
                return _timer.IsReady;
            }
        }

        public override List<State> NextStates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new List<State>();
            }
        }

        public override List<State> BeforeStates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new List<State>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Run()
        {
            // Reset before anything else, so the throttle applies even when the run returns early
            // or throws.
            _timer = new Timer(250.0);
            try
            {
                // All work is skipped during a move, so a move already issued isn't replaced on
                // every tick.
                if (!MovementManager.InMovement)
                {
                    ulong leaderGuid = 0UL;
                    // The search compares lowercased names and the first match wins; if no player
                    // matches, leaderGuid stays 0 and nothing happens.
                    if (!string.IsNullOrWhiteSpace(PartySetting.CurrentSetting.FollowName))
                    {
                        foreach (WoWPlayer player in ObjectManager.GetObjectWoWPlayer())
                        {
                            if (player.Name.ToLower() != PartySetting.CurrentSetting.FollowName.ToLower())
                            {
                                continue;
                            }
                            leaderGuid = player.Guid;
                            break;
                        }
                    }
                    else
                    {
                        leaderGuid = wManager.Wow.Helpers.Party.GetPartyLeaderGUID(PartyCategoryType.LE_PARTY_CATEGORY_HOME);
                    }
                    // Zero means no target was found by either route.
                    if (leaderGuid > 0UL)
                    {
                        // Starts as an empty player, so target.IsValid fails when the GUID does
                        // not resolve to a player object.
                        WoWPlayer target = new WoWPlayer(0);
                        WoWObject targetObject = ObjectManager.GetObjectByGuid(leaderGuid);
                        if (targetObject.IsValid && targetObject.Type == WoWObjectType.Player)
                        {
                            target = new WoWPlayer(targetObject.GetBaseAddress);
                        }
                        if (target.IsValid)
                        {
                            // Example: with a follow distance of 10, a stopped character 15 yards
                            // from the target passes this test and the next one, so a move is
                            // issued.
                            if (_lastTargetPosition.DistanceTo(target.Position) > _followDistance || !MovementManager.InMovement)
                            {
                                // A dead target is not followed, and a target within the follow
                                // distance causes no movement.
                                if (target.GetDistance > _followDistance && !target.IsDead)
                                {
                                    // The mount type matches the target: a flying mount for a
                                    // flying target, a default mount for a mounted one on the
                                    // ground.
                                    if (target.IsMounted && target.IsFlying)
                                    {
                                        MountTask.Mount(true, MountCapacity.Fly);
                                    }
                                    else if (target.IsMounted)
                                    {
                                        MountTask.Mount(true);
                                    }
                                    // Recorded before moving, so the next run measures the
                                    // target's drift from this spot.
                                    _lastTargetPosition = target.Position;
                                    if (!TraceLine.TraceLineGo(target.Position))
                                    {
                                        MovementManager.MoveTo(target.Position);
                                    }
                                    else if (!ObjectManager.Me.IsFlying)
                                    {
                                        List<Vector3> path = PathFinder.FindPath(target.Position);
                                        if (path != null && path.Count > 0)
                                        {
                                            MovementManager.Go(path, false);
                                        }
                                    }
                                    // Returning here skips the dismount check, so the bot doesn't
                                    // dismount right after starting a move.
                                    return;
                                }
                            }
                            // Dismounts only when stopped and the target is on foot, for example
                            // after the leader dismounts within the follow distance.
                            if (target.IsValid && ObjectManager.Me.IsMounted && !target.IsMounted && !MovementManager.InMovement)
                            {
                                MountTask.DismountMount(true, true);
                            }
                        }
                    }
                }
            }
            catch (Exception arg)
            {
                // Errors are logged, and the next attempt waits for the timer that was already
                // reset.
                Logging.WriteError("Followplayer : " + arg, true);
            }
        }
    }
}
