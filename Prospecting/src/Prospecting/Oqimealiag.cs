using System;
using System.Threading;
using System.Windows.Forms;

using robotManager.FiniteStateMachine;
using robotManager.Helpful;
using robotManager.Products;

using wManager.Wow.Bot.States;

namespace Prospecting
{
    internal class Oqimealiag
    {
        public static void Emisaqi()
        {
            Thread thread2;
            // RunProspecting runs on its own named thread, so Emisaqi returns to the caller at
            // once.
            Thread thread = new Thread(new ThreadStart(Oqimealiag.RunProspecting));
            thread.Name = Main.OgoawaubToveUgiriha();
            thread2 = thread;
            thread2.Start();
        }

        private static void RunProspecting()
        {
            // An empty list leaves nothing to prospect. Both branches stop the product, so it
            // halts after one pass either way.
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
                Products.ProductStop();
            }
        }
    }
}
