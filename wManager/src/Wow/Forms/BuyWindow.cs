using System.Drawing;
using System.Windows.Forms;
using robotManager;

namespace wManager.Wow.Forms
{
    /// <summary>
    /// Stand-in for the maker's purchase service, the window the general settings open to buy a
    /// licence. No payment can be made here: it answers unpaid, and only a test's own call sets
    /// Paid.
    /// </summary>
    public class BuyWindow : Form
    {
        /// <summary>
        /// The purchase service's answer: false (unpaid) unless a test sets it.
        /// </summary>
        public static bool Paid { get; internal set; }

        public BuyWindow()
        {
            Text = Translate.Get("Buy");
            ClientSize = new Size(360, 100);
            Controls.Add(new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = Translate.Get(Paid ? "Paid." : "Not paid: no purchase can be made here.")
            });
        }
    }
}
