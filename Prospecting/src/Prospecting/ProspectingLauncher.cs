/*
 * Starts the prospecting routine on a background thread. If the configured prospecting list is
 * empty, it shows a message and stops the product. Otherwise it runs a ProspectingState until Run
 * returns, logs a message and then stops the product.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using robotManager.Products;

using wManager.Wow.Bot.States;

namespace Prospecting
{
    internal class ProspectingLauncher
    {
        public static void StartProspecting()
        {
            // RunProspecting runs on its own named thread, so StartProspecting returns to the caller
            // at once.
            Thread thread = new Thread(new ThreadStart(ProspectingLauncher.RunProspecting));
            thread.Name = Main.OgoawaubToveUgiriha();
            thread.Start();
        }

        private static void RunProspecting()
        {
            // A count of zero means there is nothing to prospect, so no ProspectingState is
            // created and the product stops straight away.
            if (wManager.wManagerSetting.CurrentSetting.ProspectingList.Count <= 0)
            {
                MessageBox.Show(robotManager.Translate.Get(Main.AbalueNuorur()));
                Products.ProductStop();
            }
            else
            {
                ProspectingState state = new ProspectingState();
                state.Run();
                Logging.Write(Main.Hiocuimifai());
                // This comes after Run, so the product stops only once the state has finished.
                Products.ProductStop();
            }
        }
    }
}
