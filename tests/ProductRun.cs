using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using robotManager.Products;
using Xunit;

namespace Bot.Tests
{
    /// <summary>
    /// Loads a product from bin/Products and starts it through Products, as the program does, then
    /// waits until it has stopped itself. A message box it shows blocks its thread until closed:
    /// it is closed here and counted.
    /// </summary>
    public static class ProductRun
    {
        /// <summary>
        /// The console output of the run (the log and the game's "[Game]" lines). With stopWhen, the
        /// product is stopped as the user does once the output holds that text.
        /// </summary>
        public static string StartUntilStopped(string name, out int messageBoxes, string stopWhen = null)
        {
            var log = new ConsoleCapture();
            messageBoxes = 0;
            try
            {
                Assert.True(Products.LoadProducts(name));
                Assert.True(Products.ProductStart());
                var time = Stopwatch.StartNew();
                while (Products.IsStarted && time.ElapsedMilliseconds < 60000)
                {
                    Form box = Application.OpenForms.OfType<Form>().FirstOrDefault();
                    if (box != null)
                    {
                        box.Invoke(new Action(box.Close));
                        SpinWait.SpinUntil(() => Application.OpenForms.Count == 0, 5000);
                        messageBoxes++;
                    }
                    if (stopWhen != null && log.Text.Contains(stopWhen))
                        Products.ProductStop();
                    Thread.Sleep(100);
                }
                Assert.False(Products.IsStarted);
                return log.Text;
            }
            finally
            {
                Products.DisposeProduct();
                log.Dispose();
            }
        }
    }
}
