/*
 * Exposes cancelable hooks around mounting, dismounting, path requests, blacklist additions and
 * quest reward item selection, plus one notify-only hook for finished path results. Each hook is a
 * private delegate field behind a public event. The event's add and remove accessors swap that
 * field with a compare-and-exchange retry loop, so subscribers can attach from several threads
 * without losing one another. Internal Invoke methods build a fresh CancelEventArgs, run the
 * handlers in subscription order and report whether Cancel is true after the last one. The static
 * constructor hooks ClearRequestSubscriber.ClearEvents to robotManager's clear request, which
 * drops every subscriber at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using robotManager.Helpful;
using wManager.Wow.Class;

// ReSharper disable once CheckNamespace
namespace wManager.Events
{
    public static partial class OthersEvents
    {
        /// <summary>
        /// Runs once, before OthersEvents is first used, so the clear hook exists only after some
        /// code touches the class. Before that no one can have subscribed, so the fields are still
        /// null and there is nothing to clear.
        /// </summary>
        static OthersEvents()
        {
            // Subscribes the single shared Instance, so each clear request nulls all nine fields
            // listed in ClearEvents below.
            robotManager.Events.Events.OnEventsClearRequest += new robotManager.Events.SimpleHandler(ClearRequestSubscriber.Instance.ClearEvents);
        }

        /// <summary>
        /// Handlers receive the mount name and one CancelEventArgs shared by the whole chain.
        /// Setting Cancel to true is what makes InvokeMount return true.
        /// </summary>
        public delegate void StringCancelabletHandler(string mountName, CancelEventArgs cancelable);

        /// <summary>
        /// Holds the whole subscriber chain, and null means no subscribers. Delegates are
        /// immutable, so the chain is never changed in place: add, remove and ClearEvents each
        /// store a new value.
        /// </summary>
        private static StringCancelabletHandler _OnMount;

        public static event StringCancelabletHandler OnMount
        {
            // Lock-free add: take a snapshot, build the combined chain from it, and publish it
            // only if the field still holds that snapshot. If another thread changed the field in
            // between, CompareExchange returns that newer chain and the loop retries on it, so
            // neither subscription is lost. Example: threads A and B both read null; A stores [a];
            // B's exchange fails and returns [a]; B retries and stores [a, b].
            add
            {
                StringCancelabletHandler onMountHandler;
                StringCancelabletHandler currentOnMountHandler = _OnMount;
                do
                {
                    onMountHandler = currentOnMountHandler;
                    // Combining with a null snapshot returns value itself, and combining a null
                    // value leaves the chain as it was. The same handler can be added twice and
                    // will then run twice per invoke.
                    StringCancelabletHandler combinedOnMount = (StringCancelabletHandler)Delegate.Combine(onMountHandler, value);
                    // Stores the new chain only if _OnMount still equals the snapshot. Either way
                    // it returns what the field held before the call, which the loop condition
                    // compares against the snapshot.
                    currentOnMountHandler = System.Threading.Interlocked.CompareExchange(ref _OnMount, combinedOnMount, onMountHandler);
                } while (currentOnMountHandler != onMountHandler);
            }
            // Same retry loop as add, but with Delegate.Remove. It takes out the last occurrence
            // of value, so a handler added twice must be removed twice. Removing a handler that is
            // not subscribed leaves the chain unchanged.
            remove
            {
                StringCancelabletHandler onMountHandler;
                StringCancelabletHandler currentOnMountHandler = _OnMount;
                do
                {
                    onMountHandler = currentOnMountHandler;
                    // Yields null once the last handler is removed, which puts the event back in
                    // its no-subscriber state.
                    StringCancelabletHandler removedOnMount = (StringCancelabletHandler)Delegate.Remove(onMountHandler, value);
                    currentOnMountHandler = System.Threading.Interlocked.CompareExchange(ref _OnMount, removedOnMount, onMountHandler);
                } while (currentOnMountHandler != onMountHandler);
            }
        }

        /// <summary>
        /// Returns true only if Cancel is true after every handler has run; with no subscribers the
        /// call is skipped and the result is false. Handlers run in subscription order on one
        /// shared args object, so a later handler sees an earlier one's Cancel and can set it back
        /// to false. An exception in a handler stops the remaining handlers and propagates to the
        /// caller.
        /// </summary>
        internal static bool InvokeMount(string mountName)
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            // The field is read once, so a concurrent remove or clear cannot turn it null between
            // the null check and the call.
            _OnMount?.Invoke(mountName, parms);
            return parms.Cancel;
        }

        /// <summary>
        /// Shape for hooks that carry nothing but the cancel flag; used by OnDismount.
        /// </summary>
        public delegate void CancelabletHandler(CancelEventArgs cancelable);

        /// <summary>
        /// Dismount subscriber chain, null when empty; replaced only by the accessors below and by
        /// ClearEvents.
        /// </summary>
        private static CancelabletHandler _OnDismount;

        public static event CancelabletHandler OnDismount
        {
            // Same compare-and-exchange retry loop as OnMount's add, applied to _OnDismount.
            add
            {
                CancelabletHandler onDismountHandler;
                CancelabletHandler currentOnDismountHandler = _OnDismount;
                do
                {
                    onDismountHandler = currentOnDismountHandler;
                    CancelabletHandler combinedOnDismount = (CancelabletHandler)Delegate.Combine(onDismountHandler, value);
                    currentOnDismountHandler = System.Threading.Interlocked.CompareExchange(ref _OnDismount, combinedOnDismount, onDismountHandler);
                } while (currentOnDismountHandler != onDismountHandler);
            }
            // Same retry loop with Delegate.Remove; a handler that is not in the chain leaves it
            // unchanged.
            remove
            {
                CancelabletHandler onDismountHandler;
                CancelabletHandler currentOnDismountHandler = _OnDismount;
                do
                {
                    onDismountHandler = currentOnDismountHandler;
                    CancelabletHandler removedOnDismount = (CancelabletHandler)Delegate.Remove(onDismountHandler, value);
                    currentOnDismountHandler = System.Threading.Interlocked.CompareExchange(ref _OnDismount, removedOnDismount, onDismountHandler);
                } while (currentOnDismountHandler != onDismountHandler);
            }
        }

        /// <summary>
        /// Works like InvokeMount but with no payload: false when nobody is subscribed, otherwise
        /// whatever Cancel holds after the last handler.
        /// </summary>
        internal static bool InvokeDismount()
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            _OnDismount?.Invoke(parms);
            return parms.Cancel;
        }

        /// <summary>
        /// Passes the two points, the continent name string and the cancel flag, so any subscriber
        /// can veto the path request through Cancel.
        /// </summary>
        public delegate void VectorVectorCancelableHandler(Vector3 from, Vector3 to, string continentNameMpq, CancelEventArgs cancelable);

        /// <summary>
        /// Path-request subscriber chain; null when empty.
        /// </summary>
        private static VectorVectorCancelableHandler _OnPathFinderFindPath;

        public static event VectorVectorCancelableHandler OnPathFinderFindPath
        {
            // Retry until the field still holds the snapshot the combined chain was built from.
            add
            {
                VectorVectorCancelableHandler onPathFinderFindPathHandler;
                VectorVectorCancelableHandler currentOnPathFinderFindPathHandler = _OnPathFinderFindPath;
                do
                {
                    onPathFinderFindPathHandler = currentOnPathFinderFindPathHandler;
                    VectorVectorCancelableHandler combinedOnPathFinderFindPath = (VectorVectorCancelableHandler)Delegate.Combine(onPathFinderFindPathHandler, value);
                    currentOnPathFinderFindPathHandler = System.Threading.Interlocked.CompareExchange(ref _OnPathFinderFindPath, combinedOnPathFinderFindPath, onPathFinderFindPathHandler);
                } while (currentOnPathFinderFindPathHandler != onPathFinderFindPathHandler);
            }
            // Same loop with Delegate.Remove, which drops the last matching handler.
            remove
            {
                VectorVectorCancelableHandler onPathFinderFindPathHandler;
                VectorVectorCancelableHandler currentOnPathFinderFindPathHandler = _OnPathFinderFindPath;
                do
                {
                    onPathFinderFindPathHandler = currentOnPathFinderFindPathHandler;
                    VectorVectorCancelableHandler removedOnPathFinderFindPath = (VectorVectorCancelableHandler)Delegate.Remove(onPathFinderFindPathHandler, value);
                    currentOnPathFinderFindPathHandler = System.Threading.Interlocked.CompareExchange(ref _OnPathFinderFindPath, removedOnPathFinderFindPath, onPathFinderFindPathHandler);
                } while (currentOnPathFinderFindPathHandler != onPathFinderFindPathHandler);
            }
        }

        /// <summary>
        /// Passes from, to and continentNameMpq to each handler as given and returns the final
        /// Cancel value; false with no subscribers.
        /// </summary>
        internal static bool InvokeFindPath(Vector3 from, Vector3 to, string continentNameMpq)
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            _OnPathFinderFindPath?.Invoke(from, to, continentNameMpq, parms);
            return parms.Cancel;
        }

        /// <summary>
        /// Notify-only shape: there is no CancelEventArgs, so handlers cannot send a flag back.
        /// resultSuccess carries the caller's own success value.
        /// </summary>
        public delegate void VectorVectorListVectorHandler(Vector3 from, Vector3 to, List<Vector3> path,
            string continentNameMpq, bool resultSuccess);

        /// <summary>
        /// Path-result subscriber chain; null when empty.
        /// </summary>
        private static VectorVectorListVectorHandler _OnPathFinderFindPathResult;

        public static event VectorVectorListVectorHandler OnPathFinderFindPathResult
        {
            // Same compare-and-exchange retry loop as the other events.
            add
            {
                VectorVectorListVectorHandler onPathFinderFindPathResultHandler;
                VectorVectorListVectorHandler currentOnPathFinderFindPathResultHandler = _OnPathFinderFindPathResult;
                do
                {
                    onPathFinderFindPathResultHandler = currentOnPathFinderFindPathResultHandler;
                    VectorVectorListVectorHandler combinedOnPathFinderFindPathResult = (VectorVectorListVectorHandler)Delegate.Combine(onPathFinderFindPathResultHandler, value);
                    currentOnPathFinderFindPathResultHandler = System.Threading.Interlocked.CompareExchange(ref _OnPathFinderFindPathResult, combinedOnPathFinderFindPathResult, onPathFinderFindPathResultHandler);
                } while (currentOnPathFinderFindPathResultHandler != onPathFinderFindPathResultHandler);
            }
            // Same loop with Delegate.Remove.
            remove
            {
                VectorVectorListVectorHandler onPathFinderFindPathResultHandler;
                VectorVectorListVectorHandler currentOnPathFinderFindPathResultHandler = _OnPathFinderFindPathResult;
                do
                {
                    onPathFinderFindPathResultHandler = currentOnPathFinderFindPathResultHandler;
                    VectorVectorListVectorHandler removedOnPathFinderFindPathResult = (VectorVectorListVectorHandler)Delegate.Remove(onPathFinderFindPathResultHandler, value);
                    currentOnPathFinderFindPathResultHandler = System.Threading.Interlocked.CompareExchange(ref _OnPathFinderFindPathResult, removedOnPathFinderFindPathResult, onPathFinderFindPathResultHandler);
                } while (currentOnPathFinderFindPathResultHandler != onPathFinderFindPathResultHandler);
            }
        }

        /// <summary>
        /// Returns nothing. List&lt;Vector3&gt; is a reference type, so every handler gets the
        /// caller's own list object, and any change a handler makes is seen by later handlers and
        /// by the caller. With no subscribers nothing runs.
        /// </summary>
        internal static void InvokeFindPathResult(Vector3 from, Vector3 to, List<Vector3> path, string continentNameMpq, bool resultSuccess)
        {
            _OnPathFinderFindPathResult?.Invoke(from, to, path, continentNameMpq, resultSuccess);
        }

        /// <summary>
        /// Handlers get the blackspot, the isSessionBlacklist flag and the shared cancel flag.
        /// </summary>
        public delegate void AddBlacklistZoneHandler(BlackListSerializable.Blackspot blackspot, bool isSessionBlacklist, CancelEventArgs cancelable);

        /// <summary>
        /// Blackspot subscriber chain; null when empty.
        /// </summary>
        private static AddBlacklistZoneHandler _OnAddBlacklistZone;

        public static event AddBlacklistZoneHandler OnAddBlacklistZone
        {
            // Same retry loop: publish only if the field still holds the snapshot, otherwise retry
            // on the newer chain.
            add
            {
                AddBlacklistZoneHandler onAddBlacklistZoneHandler;
                AddBlacklistZoneHandler currentOnAddBlacklistZoneHandler = _OnAddBlacklistZone;
                do
                {
                    onAddBlacklistZoneHandler = currentOnAddBlacklistZoneHandler;
                    AddBlacklistZoneHandler combinedOnAddBlacklistZone = (AddBlacklistZoneHandler)Delegate.Combine(onAddBlacklistZoneHandler, value);
                    currentOnAddBlacklistZoneHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddBlacklistZone, combinedOnAddBlacklistZone, onAddBlacklistZoneHandler);
                } while (currentOnAddBlacklistZoneHandler != onAddBlacklistZoneHandler);
            }
            // Same loop with Delegate.Remove.
            remove
            {
                AddBlacklistZoneHandler onAddBlacklistZoneHandler;
                AddBlacklistZoneHandler currentOnAddBlacklistZoneHandler = _OnAddBlacklistZone;
                do
                {
                    onAddBlacklistZoneHandler = currentOnAddBlacklistZoneHandler;
                    AddBlacklistZoneHandler removedOnAddBlacklistZone = (AddBlacklistZoneHandler)Delegate.Remove(onAddBlacklistZoneHandler, value);
                    currentOnAddBlacklistZoneHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddBlacklistZone, removedOnAddBlacklistZone, onAddBlacklistZoneHandler);
                } while (currentOnAddBlacklistZoneHandler != onAddBlacklistZoneHandler);
            }
        }

        /// <summary>
        /// Returns true if Cancel is set after all handlers; false when none are subscribed.
        /// </summary>
        internal static bool InvokeAddBlacklistZone(BlackListSerializable.Blackspot blackspot, bool isSessionBlacklist)
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            _OnAddBlacklistZone?.Invoke(blackspot, isSessionBlacklist, parms);
            return parms.Cancel;
        }

        /// <summary>
        /// Rectangle variant: it takes two positions instead of a blackspot and has no session
        /// flag.
        /// </summary>
        public delegate void AddBlackListZoneRectangleHandler(Vector3 position1, Vector3 position2,
            CancelEventArgs cancelable);

		/// <summary>
		/// Rectangle subscriber chain; null when empty.
		/// </summary>
		private static AddBlackListZoneRectangleHandler _OnAddBlackListZoneRectangle;

        public static event AddBlackListZoneRectangleHandler OnAddBlackListZoneRectangle
        {
            // Same compare-and-exchange retry loop as the other events.
            add
            {
                AddBlackListZoneRectangleHandler onAddBlackListZoneRectangleHandler;
                AddBlackListZoneRectangleHandler currentOnAddBlackListZoneRectangleHandler = _OnAddBlackListZoneRectangle;
                do
                {
                    onAddBlackListZoneRectangleHandler = currentOnAddBlackListZoneRectangleHandler;
                    AddBlackListZoneRectangleHandler combinedOnAddBlackListZoneRectangle = (AddBlackListZoneRectangleHandler)Delegate.Combine(onAddBlackListZoneRectangleHandler, value);
                    currentOnAddBlackListZoneRectangleHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddBlackListZoneRectangle, combinedOnAddBlackListZoneRectangle, onAddBlackListZoneRectangleHandler);
                } while (currentOnAddBlackListZoneRectangleHandler != onAddBlackListZoneRectangleHandler);
            }
            // Same loop with Delegate.Remove.
            remove
            {
                AddBlackListZoneRectangleHandler onAddBlackListZoneRectangleHandler;
                AddBlackListZoneRectangleHandler currentOnAddBlackListZoneRectangleHandler = _OnAddBlackListZoneRectangle;
                do
                {
                    onAddBlackListZoneRectangleHandler = currentOnAddBlackListZoneRectangleHandler;
                    AddBlackListZoneRectangleHandler removedOnAddBlackListZoneRectangle = (AddBlackListZoneRectangleHandler)Delegate.Remove(onAddBlackListZoneRectangleHandler, value);
                    currentOnAddBlackListZoneRectangleHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddBlackListZoneRectangle, removedOnAddBlackListZoneRectangle, onAddBlackListZoneRectangleHandler);
                } while (currentOnAddBlackListZoneRectangleHandler != onAddBlackListZoneRectangleHandler);
            }
        }

        /// <summary>
        /// Passes both positions to each handler as given; returns the final Cancel value, or false
        /// with no subscribers.
        /// </summary>
        internal static bool InvokeAddBlackListZoneRectangle(Vector3 position1, Vector3 position2)
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            _OnAddBlackListZoneRectangle?.Invoke(position1, position2, parms);
            return parms.Cancel;
        }

        /// <summary>
        /// Handlers get the NPC entry id, the session flag and the shared cancel flag.
        /// </summary>
        public delegate void AddBlackListNpcEntryHandler(int entryId, bool isSessionBlacklist,
            CancelEventArgs cancelable);

        /// <summary>
        /// NPC-entry subscriber chain; null when empty.
        /// </summary>
        private static AddBlackListNpcEntryHandler _OnAddBlackListNpcEntry;

        public static event AddBlackListNpcEntryHandler OnAddBlackListNpcEntry
        {
            // Same retry loop as the other add accessors.
            add
            {
                AddBlackListNpcEntryHandler onAddBlackListNpcEntryHandler;
                AddBlackListNpcEntryHandler currentOnAddBlackListNpcEntryHandler = _OnAddBlackListNpcEntry;
                do
                {
                    onAddBlackListNpcEntryHandler = currentOnAddBlackListNpcEntryHandler;
                    AddBlackListNpcEntryHandler combinedOnAddBlackListNpcEntry = (AddBlackListNpcEntryHandler)Delegate.Combine(onAddBlackListNpcEntryHandler, value);
                    currentOnAddBlackListNpcEntryHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddBlackListNpcEntry, combinedOnAddBlackListNpcEntry, onAddBlackListNpcEntryHandler);
                } while (currentOnAddBlackListNpcEntryHandler != onAddBlackListNpcEntryHandler);
            }
            // Same loop with Delegate.Remove.
            remove
            {
                AddBlackListNpcEntryHandler onAddBlackListNpcEntryHandler;
                AddBlackListNpcEntryHandler currentOnAddBlackListNpcEntryHandler = _OnAddBlackListNpcEntry;
                do
                {
                    onAddBlackListNpcEntryHandler = currentOnAddBlackListNpcEntryHandler;
                    AddBlackListNpcEntryHandler removedOnAddBlackListNpcEntry = (AddBlackListNpcEntryHandler)Delegate.Remove(onAddBlackListNpcEntryHandler, value);
                    currentOnAddBlackListNpcEntryHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddBlackListNpcEntry, removedOnAddBlackListNpcEntry, onAddBlackListNpcEntryHandler);
                } while (currentOnAddBlackListNpcEntryHandler != onAddBlackListNpcEntryHandler);
            }
        }

        /// <summary>
        /// Returns the final Cancel value, or false with no subscribers. entryId is passed through
        /// without any check.
        /// </summary>
        internal static bool InvokeAddBlackListNpcEntry(int entryId, bool isSessionBlacklist)
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            _OnAddBlackListNpcEntry?.Invoke(entryId, isSessionBlacklist, parms);
            return parms.Cancel;
        }

        /// <summary>
        /// Handlers get the guid, a duration in the given int and the session flag, plus the shared
        /// cancel flag.
        /// </summary>
        public delegate void AddBlackListGuidHandler(ulong guid, int timeInMilisec, bool isSessionBlacklist,
            CancelEventArgs cancelable);

		/// <summary>
		/// Guid subscriber chain; null when empty.
		/// </summary>
		private static AddBlackListGuidHandler _OnAddBlackListGuid;

        public static event AddBlackListGuidHandler OnAddBlackListGuid
        {
            // Same retry loop as the other add accessors.
            add
            {
                AddBlackListGuidHandler onAddBlackListGuidHandler;
                AddBlackListGuidHandler currentOnAddBlackListGuidHandler = _OnAddBlackListGuid;
                do
                {
                    onAddBlackListGuidHandler = currentOnAddBlackListGuidHandler;
                    AddBlackListGuidHandler combinedOnAddBlackListGuid = (AddBlackListGuidHandler)Delegate.Combine(onAddBlackListGuidHandler, value);
                    currentOnAddBlackListGuidHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddBlackListGuid, combinedOnAddBlackListGuid, onAddBlackListGuidHandler);
                } while (currentOnAddBlackListGuidHandler != onAddBlackListGuidHandler);
            }
            // Same loop with Delegate.Remove.
            remove
            {
                AddBlackListGuidHandler onAddBlackListGuidHandler;
                AddBlackListGuidHandler currentOnAddBlackListGuidHandler = _OnAddBlackListGuid;
                do
                {
                    onAddBlackListGuidHandler = currentOnAddBlackListGuidHandler;
                    AddBlackListGuidHandler removedOnAddBlackListGuid = (AddBlackListGuidHandler)Delegate.Remove(onAddBlackListGuidHandler, value);
                    currentOnAddBlackListGuidHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddBlackListGuid, removedOnAddBlackListGuid, onAddBlackListGuidHandler);
                } while (currentOnAddBlackListGuidHandler != onAddBlackListGuidHandler);
            }
        }

        /// <summary>
        /// timeInMilisec is passed through as given, and nothing here checks its sign or range.
        /// Returns the final Cancel value, or false with no subscribers.
        /// </summary>
        internal static bool InvokeAddBlackListGuid(ulong guid, int timeInMilisec, bool isSessionBlacklist)
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            _OnAddBlackListGuid?.Invoke(guid, timeInMilisec, isSessionBlacklist, parms);
            return parms.Cancel;
        }

        /// <summary>
        /// Cancel-only shape for the quest reward hook.
        /// </summary>
        public delegate void OnSelectQuestRewardItemCancelableHandler(CancelEventArgs cancelable);

        /// <summary>
        /// Quest-reward subscriber chain; null when empty.
        /// </summary>
        private static OnSelectQuestRewardItemCancelableHandler _OnSelectQuestRewardItem;

        public static event OnSelectQuestRewardItemCancelableHandler OnSelectQuestRewardItem
        {
            // Same retry loop as the other add accessors.
            add
            {
                OnSelectQuestRewardItemCancelableHandler onSelectQuestRewardItemHandler;
                OnSelectQuestRewardItemCancelableHandler currentOnSelectQuestRewardItemHandler = _OnSelectQuestRewardItem;
                do
                {
                    onSelectQuestRewardItemHandler = currentOnSelectQuestRewardItemHandler;
                    OnSelectQuestRewardItemCancelableHandler combinedOnSelectQuestRewardItem = (OnSelectQuestRewardItemCancelableHandler)Delegate.Combine(onSelectQuestRewardItemHandler, value);
                    currentOnSelectQuestRewardItemHandler = System.Threading.Interlocked.CompareExchange(ref _OnSelectQuestRewardItem, combinedOnSelectQuestRewardItem, onSelectQuestRewardItemHandler);
                } while (currentOnSelectQuestRewardItemHandler != onSelectQuestRewardItemHandler);
            }
            // Same loop with Delegate.Remove.
            remove
            {
                OnSelectQuestRewardItemCancelableHandler onSelectQuestRewardItemHandler;
                OnSelectQuestRewardItemCancelableHandler currentOnSelectQuestRewardItemHandler = _OnSelectQuestRewardItem;
                do
                {
                    onSelectQuestRewardItemHandler = currentOnSelectQuestRewardItemHandler;
                    OnSelectQuestRewardItemCancelableHandler removedOnSelectQuestRewardItem = (OnSelectQuestRewardItemCancelableHandler)Delegate.Remove(onSelectQuestRewardItemHandler, value);
                    currentOnSelectQuestRewardItemHandler = System.Threading.Interlocked.CompareExchange(ref _OnSelectQuestRewardItem, removedOnSelectQuestRewardItem, onSelectQuestRewardItemHandler);
                } while (currentOnSelectQuestRewardItemHandler != onSelectQuestRewardItemHandler);
            }
        }

        /// <summary>
        /// Returns true only if Cancel is true after the last handler, and false when no one is
        /// subscribed.
        /// </summary>
        internal static bool InvokeSelectQuestRewardItem()
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            _OnSelectQuestRewardItem?.Invoke(parms);
            return parms.Cancel;
        }

        [Serializable]
        private sealed partial class ClearRequestSubscriber
        {
            /// <summary>
            /// The one instance whose ClearEvents the static constructor subscribes. As a nested
            /// class it can write the outer class's private fields directly.
            /// </summary>
            public static readonly ClearRequestSubscriber Instance = new ClearRequestSubscriber();

            /// <summary>
            /// Drops every subscriber of these events.
            /// </summary>
            public void ClearEvents()
            {
                // These are plain writes, not the compare-and-exchange loop. An add racing with
                // them still keeps its handler: its exchange fails on the changed field and
                // retries from null, storing only the new handler. An Invoke already running keeps
                // its own snapshot and finishes the old handlers.
                _OnMount = null;
                _OnDismount = null;
                _OnPathFinderFindPath = null;
                _OnPathFinderFindPathResult = null;
                _OnAddBlacklistZone = null;
                _OnAddBlackListZoneRectangle = null;
                _OnAddBlackListNpcEntry = null;
                _OnAddBlackListGuid = null;
                _OnSelectQuestRewardItem = null;
            }
        }
    }
}
