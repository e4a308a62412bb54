using System;
using System.Threading;
using robotManager.Helpful;
using wManager.Wow.Helpers;

namespace wManager.Wow.ObjectManager
{
    public static class Pulsator
    {
        private static Thread _pulsatorThread;

        public static void Initialize(bool useThread = true)
        {
            try
            {
                if (useThread)
                {
                    // Stops a running loop first so two loops never refresh the list at once.
                    if (_pulsatorThread != null)
                        Shutdown();
                    // The field is set before Start, so Pulse on the new thread finds itself there
                    // and enters the loop.
                    _pulsatorThread = new Thread(Pulse) { IsBackground = true, Name = "Pulsator" };
                    _pulsatorThread.Start();
                }
                else
                    Pulse();
                // Give time to object manager
                const int timeToWaitBeforeContinue = 300;
                Thread.Sleep(timeToWaitBeforeContinue);
            }
            catch (Exception e)
            {
                Logging.WriteError("Pulsator > Pulsate(): " + e, true);
            }
        }

        public static void Pulse()
        {
            try
            {
                // Off the loop thread, as from Initialize(false), this is one synchronous refresh.
                if (_pulsatorThread != Thread.CurrentThread)
                    ObjectManager.RefreshObjects();
                else
                {
                    while (true)
                    {
                        if (Memory.WowMemory.ThreadHooked && Memory.WowMemory.Memory.IsValidAndOpenProcess() && Usefuls.InGame)
                            ObjectManager.RefreshObjects();
                        else
                        {
                            // A fresh empty dictionary, so out of game the list reads empty rather
                            // than stale.
                            ObjectManager.ObjectDictionary = new System.Collections.Generic.Dictionary<ulong, WoWObject>();
                        }
                        // Refreshes per second: 20 gives a 50 ms sleep, and above 1000 the loop
                        // never sleeps.
                        if (wManagerSetting.CurrentSetting.ReadObjectManagerFTS <= 1000)
                            Thread.Sleep(1000 / wManagerSetting.CurrentSetting.ReadObjectManagerFTS);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including the abort from Shutdown, ends the loop; clearing the
                // field makes IsActive report false.
                Logging.WriteError("Pulsator > Pulse(): " + e, true);
                _pulsatorThread = null;
            }
        }

        public static void Shutdown()
        {
            try
            {
                if (_pulsatorThread != null)
                {
                    _pulsatorThread.Abort();
                    while (_pulsatorThread != null && _pulsatorThread.IsAlive)
                    {
                    }
                    _pulsatorThread = null;
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("Pulsator > Shutdown(): " + e, true);
                _pulsatorThread = null;
            }
        }

        public static bool IsActive
        {
            get
            {
                try
                {
                    return _pulsatorThread != null;
                }
                catch (Exception e)
                {
                    Logging.WriteError("Pulsator > IsActive: " + e, true);
                }
                return false;
            }
        }
    }
}
