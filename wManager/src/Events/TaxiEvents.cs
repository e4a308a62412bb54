/*
 * Lets subscribers veto adding or editing a taxi node for the current player and veto taking a
 * taxi node. Both use one delegate shape that passes the TaxiNode and a CancelEventArgs. Each
 * chain lives in a private field swapped by a compare-and-exchange retry loop, and the Invoke
 * methods return Cancel as it stands after the last handler. The static constructor subscribes
 * ClearRequestSubscriber.ClearEvents to robotManager's clear request, so both chains can be
 * dropped together.
 */
using System;
using System.ComponentModel;
using wManager.Wow.Class;

namespace wManager.Events
{
    public static partial class TaxiEvents
    {
        /// <summary>
        /// Runs once on first use of TaxiEvents and registers the clear hook.
        /// </summary>
        static TaxiEvents()
        {
            robotManager.Events.Events.OnEventsClearRequest += new robotManager.Events.SimpleHandler(ClearRequestSubscriber.Instance.ClearEvents);
        }

        /// <summary>
        /// Both taxi events share this shape, so one method can subscribe to either.
        /// </summary>
        public delegate void TaxiNodeCancelableHandler(TaxiNode taxiNode, CancelEventArgs cancelable);

		/// <summary>
		/// Add-or-edit subscriber chain; null when empty.
		/// </summary>
		private static TaxiNodeCancelableHandler _OnAddOrEditForCurrentPlayerTaxiNode;

        public static event TaxiNodeCancelableHandler OnAddOrEditForCurrentPlayerTaxiNode
        {
            // Lock-free add: build from a snapshot and publish only if the field is unchanged;
            // otherwise retry on the chain CompareExchange returned.
            add
            {
                TaxiNodeCancelableHandler onAddOrEditForCurrentPlayerTaxiNodeHandler;
                TaxiNodeCancelableHandler currentOnAddOrEditForCurrentPlayerTaxiNodeHandler = _OnAddOrEditForCurrentPlayerTaxiNode;
                do
                {
                    onAddOrEditForCurrentPlayerTaxiNodeHandler = currentOnAddOrEditForCurrentPlayerTaxiNodeHandler;
                    TaxiNodeCancelableHandler combinedOnAddOrEditForCurrentPlayerTaxiNode = (TaxiNodeCancelableHandler)Delegate.Combine(onAddOrEditForCurrentPlayerTaxiNodeHandler, value);
                    currentOnAddOrEditForCurrentPlayerTaxiNodeHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddOrEditForCurrentPlayerTaxiNode, combinedOnAddOrEditForCurrentPlayerTaxiNode, onAddOrEditForCurrentPlayerTaxiNodeHandler);
                } while (currentOnAddOrEditForCurrentPlayerTaxiNodeHandler != onAddOrEditForCurrentPlayerTaxiNodeHandler);
            }
            // Same loop with Delegate.Remove; it removes the last occurrence and ignores handlers
            // not in the chain.
            remove
            {
                TaxiNodeCancelableHandler onAddOrEditForCurrentPlayerTaxiNodeHandler;
                TaxiNodeCancelableHandler currentOnAddOrEditForCurrentPlayerTaxiNodeHandler = _OnAddOrEditForCurrentPlayerTaxiNode;
                do
                {
                    onAddOrEditForCurrentPlayerTaxiNodeHandler = currentOnAddOrEditForCurrentPlayerTaxiNodeHandler;
                    TaxiNodeCancelableHandler removedOnAddOrEditForCurrentPlayerTaxiNode = (TaxiNodeCancelableHandler)Delegate.Remove(onAddOrEditForCurrentPlayerTaxiNodeHandler, value);
                    currentOnAddOrEditForCurrentPlayerTaxiNodeHandler = System.Threading.Interlocked.CompareExchange(ref _OnAddOrEditForCurrentPlayerTaxiNode, removedOnAddOrEditForCurrentPlayerTaxiNode, onAddOrEditForCurrentPlayerTaxiNodeHandler);
                } while (currentOnAddOrEditForCurrentPlayerTaxiNodeHandler != onAddOrEditForCurrentPlayerTaxiNodeHandler);
            }
        }

        /// <summary>
        /// Raises OnAddOrEditForCurrentPlayerTaxiNode despite the shorter name. Returns true only
        /// if Cancel is true after the last handler, and false with no subscribers.
        /// </summary>
        internal static bool InvokeAddOrEditTaxiNode(TaxiNode taxiNode)
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            _OnAddOrEditForCurrentPlayerTaxiNode?.Invoke(taxiNode, parms);
            return parms.Cancel;
        }

		/// <summary>
		/// Take-node subscriber chain, separate from the add-or-edit one though it uses the same
		/// delegate type.
		/// </summary>
		private static TaxiNodeCancelableHandler _OnTakeTaxiNode;

        public static event TaxiNodeCancelableHandler OnTakeTaxiNode
        {
            // Same compare-and-exchange retry loop as above.
            add
            {
                TaxiNodeCancelableHandler onTakeTaxiNodeHandler;
                TaxiNodeCancelableHandler currentOnTakeTaxiNodeHandler = _OnTakeTaxiNode;
                do
                {
                    onTakeTaxiNodeHandler = currentOnTakeTaxiNodeHandler;
                    TaxiNodeCancelableHandler combinedOnTakeTaxiNode = (TaxiNodeCancelableHandler)Delegate.Combine(onTakeTaxiNodeHandler, value);
                    currentOnTakeTaxiNodeHandler = System.Threading.Interlocked.CompareExchange(ref _OnTakeTaxiNode, combinedOnTakeTaxiNode, onTakeTaxiNodeHandler);
                } while (currentOnTakeTaxiNodeHandler != onTakeTaxiNodeHandler);
            }
            // Same loop with Delegate.Remove.
            remove
            {
                TaxiNodeCancelableHandler onTakeTaxiNodeHandler;
                TaxiNodeCancelableHandler currentOnTakeTaxiNodeHandler = _OnTakeTaxiNode;
                do
                {
                    onTakeTaxiNodeHandler = currentOnTakeTaxiNodeHandler;
                    TaxiNodeCancelableHandler removedOnTakeTaxiNode = (TaxiNodeCancelableHandler)Delegate.Remove(onTakeTaxiNodeHandler, value);
                    currentOnTakeTaxiNodeHandler = System.Threading.Interlocked.CompareExchange(ref _OnTakeTaxiNode, removedOnTakeTaxiNode, onTakeTaxiNodeHandler);
                } while (currentOnTakeTaxiNodeHandler != onTakeTaxiNodeHandler);
            }
        }

        /// <summary>
        /// Returns the final Cancel value, or false when nobody is subscribed. A handler exception
        /// stops the rest and reaches the caller.
        /// </summary>
        internal static bool InvokeTakeTaxiNode(TaxiNode taxiNode)
        {
            var parms = new System.ComponentModel.CancelEventArgs();
            _OnTakeTaxiNode?.Invoke(taxiNode, parms);
            return parms.Cancel;
        }

        [Serializable]
        private sealed partial class ClearRequestSubscriber
        {
            /// <summary>
            /// Shared instance registered by the static constructor.
            /// </summary>
            public static readonly ClearRequestSubscriber Instance = new ClearRequestSubscriber();

            /// <summary>
            /// Drops every subscriber of these events.
            /// </summary>
            public void ClearEvents()
            {
                // Plain writes: an Invoke already running keeps its snapshot, and a racing add
                // retries from null and keeps its handler.
                _OnAddOrEditForCurrentPlayerTaxiNode = null;
                _OnTakeTaxiNode = null;
            }
        }
    }
}
