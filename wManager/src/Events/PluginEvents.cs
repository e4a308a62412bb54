/*
 * Lets subscribers veto loading a plugin and observe when one is disposed, both keyed by the
 * plugin's file path. Each event keeps its chain in a private delegate field that add and remove
 * update with a compare-and-exchange retry loop. The static constructor ties
 * ClearRequestSubscriber.ClearEvents to robotManager's clear request, so both chains can be
 * emptied together.
 */
using System.ComponentModel;
using robotManager.Events;

// ReSharper disable once CheckNamespace
namespace wManager.Events
{
    public static partial class PluginEvents
    {
        /// <summary>
        /// Registers the clear hook the first time PluginEvents is used.
        /// </summary>
        static PluginEvents()
        {
            robotManager.Events.Events.OnEventsClearRequest += new SimpleHandler(ClearRequestSubscriber.Instance.ClearEvents);
        }

        /// <summary>
        /// Load-plugin subscriber chain; null when nobody is subscribed.
        /// </summary>
        private static StringCancelableHandler _OnLoadPlugin;

        public static event StringCancelableHandler OnLoadPlugin
        {
            // Lock-free add: retry until the field still holds the snapshot the new chain was
            // built from, so concurrent subscribers are not lost.
            add
            {
                StringCancelableHandler onLoadPluginHandler;
                StringCancelableHandler currentOnLoadPluginHandler = _OnLoadPlugin;
                do
                {
                    onLoadPluginHandler = currentOnLoadPluginHandler;
                    StringCancelableHandler combinedOnLoadPlugin = (StringCancelableHandler)System.Delegate.Combine(onLoadPluginHandler, value);
                    currentOnLoadPluginHandler = System.Threading.Interlocked.CompareExchange(ref _OnLoadPlugin, combinedOnLoadPlugin, onLoadPluginHandler);
                } while (currentOnLoadPluginHandler != onLoadPluginHandler);
            }
            // Same loop with Delegate.Remove, which drops the last occurrence and leaves the chain
            // unchanged for an absent handler.
            remove
            {
                StringCancelableHandler onLoadPluginHandler;
                StringCancelableHandler currentOnLoadPluginHandler = _OnLoadPlugin;
                do
                {
                    onLoadPluginHandler = currentOnLoadPluginHandler;
                    StringCancelableHandler removedOnLoadPlugin = (StringCancelableHandler)System.Delegate.Remove(onLoadPluginHandler, value);
                    currentOnLoadPluginHandler = System.Threading.Interlocked.CompareExchange(ref _OnLoadPlugin, removedOnLoadPlugin, onLoadPluginHandler);
                } while (currentOnLoadPluginHandler != onLoadPluginHandler);
            }
        }

        /// <summary>
        /// Hands filePath and one fresh CancelEventArgs to each handler in turn. Returns the final
        /// Cancel value, or false when there are no subscribers.
        /// </summary>
        internal static bool InvokeLoadPlugin(string filePath)
        {
            var parms = new CancelEventArgs();
            _OnLoadPlugin?.Invoke(filePath, parms);
            return parms.Cancel;
        }

        /// <summary>
        /// Dispose notification chain; it has no cancel flag, so handlers only observe.
        /// </summary>
        private static StringHandler _OnDisposePlugin;

        public static event StringHandler OnDisposePlugin
        {
            add
            {
                StringHandler onDisposePluginHandler;
                StringHandler currentOnDisposePluginHandler = _OnDisposePlugin;
                do
                {
                    onDisposePluginHandler = currentOnDisposePluginHandler;
                    StringHandler combinedOnDisposePlugin = (StringHandler)System.Delegate.Combine(onDisposePluginHandler, value);
                    currentOnDisposePluginHandler = System.Threading.Interlocked.CompareExchange(ref _OnDisposePlugin, combinedOnDisposePlugin, onDisposePluginHandler);
                } while (currentOnDisposePluginHandler != onDisposePluginHandler);
            }
            remove
            {
                StringHandler onDisposePluginHandler;
                StringHandler currentOnDisposePluginHandler = _OnDisposePlugin;
                do
                {
                    onDisposePluginHandler = currentOnDisposePluginHandler;
                    StringHandler removedOnDisposePlugin = (StringHandler)System.Delegate.Remove(onDisposePluginHandler, value);
                    currentOnDisposePluginHandler = System.Threading.Interlocked.CompareExchange(ref _OnDisposePlugin, removedOnDisposePlugin, onDisposePluginHandler);
                } while (currentOnDisposePluginHandler != onDisposePluginHandler);
            }
        }

        /// <summary>
        /// Returns nothing; with no subscribers the call is skipped.
        /// </summary>
        internal static void InvokeDisposePlugin(string filePath)
        {
            _OnDisposePlugin?.Invoke(filePath);
        }

        [System.Serializable]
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
                // Plain writes: an add racing with them retries from null and keeps its handler.
                _OnLoadPlugin = null;
                _OnDisposePlugin = null;
            }
        }
    }
}
