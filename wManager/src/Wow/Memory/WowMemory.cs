using System;
using System.Threading;
using robotManager.Helpful;
using wManager.Wow.Patchables;

namespace wManager.Wow.Memory
{
    /// <summary>
    /// The game process the program is attached to: its memory, and the game functions run on
    /// its main thread.
    /// </summary>
    public static class WowMemory
    {
        private static readonly object _frameLock = new object();

        public static MemoryRobot.Memory Memory { get; private set; } = new MemoryRobot.Memory(0);

        /// <summary>
        /// True once attached and able to call the game's functions.
        /// </summary>
        public static bool ThreadHooked { get; private set; }

        public static bool Attach(int processId)
        {
            try
            {
                Memory = new MemoryRobot.Memory(processId);
                // The objects and the spell book read from another process are not this one's.
                ObjectManager.ObjectManager.ObjectDictionary = new System.Collections.Generic.Dictionary<ulong, ObjectManager.WoWObject>();
                Helpers.SpellManager.SpellBook.Clear();
                ThreadHooked = Memory.IsValidAndOpenProcess();
                Logging.Write(ThreadHooked ? "Attached to the game process " + processId + "." : "Cannot attach to the game process " + processId + ".");
                return ThreadHooked;
            }
            catch (Exception e)
            {
                Logging.WriteError("WowMemory > Attach(int processId): " + e, true);
            }
            return false;
        }

        /// <summary>
        /// Runs a game function on the game's main thread, one call at a time.
        /// </summary>
        public static uint CallWowFunction(Addresses.FunctionWow function, params uint[] args)
        {
            lock (_frameLock)
                return Memory.CallFunction((uint) function, args);
        }

        /// <summary>
        /// Keeps the game's functions for this thread until UnlockFrame, so that a series of calls
        /// is not mixed with other threads' calls.
        /// </summary>
        public static void LockFrame()
        {
            Monitor.Enter(_frameLock);
        }

        public static void UnlockFrame(bool all = false)
        {
            while (Monitor.IsEntered(_frameLock))
            {
                Monitor.Exit(_frameLock);
                if (!all)
                    return;
            }
        }
    }
}
