/*
 * A watcher that, while the product is started, checks once a second on a background thread that
 * the game process is still valid and open. When it is not, the watcher stops the product and
 * returns; it also ends by itself once the product stops.
 */
using System;
using System.Threading;
using robotManager.Helpful;
using robotManager.Products;
using wManager.Wow.Helpers;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Watches the bot while its product runs, on a thread of its own: stops the product when the
    /// game it plays is closed.
    /// </summary>
    public static class StopBotIf
    {
        private static Thread _thread;

        public static void LaunchNewThread()
        {
            try
            {
                // A watcher that is still alive is kept, so a second launch while it runs starts
                // no other thread.
                if (_thread != null && _thread.IsAlive)
                    return;
                // As a background thread it does not keep the application running on exit.
                _thread = new Thread(Watch) {IsBackground = true, Name = "StopBotIf"};
                _thread.Start();
            }
            catch (Exception e)
            {
                Logging.WriteError("StopBotIf > LaunchNewThread(): " + e, true);
            }
        }

        private static void Watch()
        {
            try
            {
                while (Conditions.ProductIsStarted)
                {
                    if (!Memory.WowMemory.Memory.IsValidAndOpenProcess())
                    {
                        Logging.Write("The game is closed: the bot stops.");
                        Products.ProductStop();
                        return;
                    }
                    Thread.Sleep(1000);
                }
            }
            catch (Exception e)
            {
                Logging.WriteError("StopBotIf > Watch(): " + e, true);
            }
        }
    }
}
