/*
 * Runs the milling work on a separate named thread. It checks that the milling list has entries,
 * runs a MillingState until it returns, and then stops the product.
 */
using System;
using System.Threading;
using wManager.Wow.Bot.States;
using System.Windows;
using System.Windows.Forms;
using robotManager.FiniteStateMachine;
using robotManager.Helpful;

namespace MillingLauncher
{
    internal class MillingRunner
    {
        public static void StartWorker()
        {
            new Thread(() =>
            {
                if (wManager.wManagerSetting.CurrentSetting.MillingList.Count <= 0)
                {
                    // MessageBox.Show blocks this worker thread until the user closes it, so the
                    // product stops only after that.
                    System.Windows.Forms.MessageBox.Show(robotManager.Translate.Get("Load a Combat Routine before starting this product."));
                    robotManager.Products.Products.ProductStop();
                    return;
                }

                State state = new MillingState();
                state.Run();

                Logging.Write("[Milling] --> Disable.");
                robotManager.Products.Products.ProductStop();
            })
            { Name = "Milling_MainStateMain" }.Start();
        }
    }
}
