/*
 * Runs milling off the calling thread: an empty milling list shows a message and stops the
 * product, otherwise a milling state runs once, then a log line is written and the product stops.
 */
using System;
using robotManager.Helpful;
using robotManager.Products;

namespace Milling
{
    internal class MillingLauncher
    {
        public static void Milling()
        {
            // Milling returns right after starting this thread, so the caller does not wait for
            // milling to finish.
            System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(RunMilling)) { Name = Main.Qomeuhaonoa() };
            t.Start();
        }
        
        private static void RunMilling()
        {
            if (wManager.wManagerSetting.CurrentSetting.MillingList.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show(robotManager.Translate.Get(Main.IcugeinuiwPue()));
                Products.ProductStop();
                return;
            }

            wManager.Wow.Bot.States.MillingState millingState = new wManager.Wow.Bot.States.MillingState();
            millingState.Run();

            Logging.Write(Main.Daxaitijainas());
            Products.ProductStop();
        }
        
    }
}
