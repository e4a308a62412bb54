using System.ComponentModel;
using wManager.Wow.ObjectManager;

// ReSharper disable once CheckNamespace
namespace wManager.Events
{
    /// <summary>
    /// Hooks around a fight, for plug-ins: its start and each pass of its loop can be cancelled,
    /// its end is reported with the guid of the unit fought.
    /// </summary>
    public static class FightEvents
    {
        /// <summary>
        /// Hooks these events into the shared clear request, as OthersEvents does.
        /// </summary>
        static FightEvents()
        {
            robotManager.Events.Events.OnEventsClearRequest += () =>
            {
                OnFightStart = null;
                OnFightLoop = null;
                OnFightEnd = null;
            };
        }

        public delegate void FightHandler(WoWUnit unit, CancelEventArgs cancelable);

        public delegate void GuidHandler(ulong guid);

        public static event FightHandler OnFightStart;

        public static event FightHandler OnFightLoop;

        public static event GuidHandler OnFightEnd;

        /// <summary>
        /// True when a subscriber cancels the fight against unit before it begins.
        /// </summary>
        internal static bool RaiseFightStart(WoWUnit unit)
        {
            var parms = new CancelEventArgs();
            OnFightStart?.Invoke(unit, parms);
            return parms.Cancel;
        }

        /// <summary>
        /// True when a subscriber ends the fight against unit at this pass.
        /// </summary>
        internal static bool RaiseFightLoop(WoWUnit unit)
        {
            var parms = new CancelEventArgs();
            OnFightLoop?.Invoke(unit, parms);
            return parms.Cancel;
        }

        internal static void RaiseFightEndGuid(ulong guid)
        {
            OnFightEnd?.Invoke(guid);
        }
    }
}
