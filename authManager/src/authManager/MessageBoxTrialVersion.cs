using System.Windows.Forms;

namespace authManager
{
    /// <summary>
    /// The notice LoginThread shows before TrialThread counts the trial's time.
    /// </summary>
    internal class MessageBoxTrialVersion
    {
        public DialogResult ShowDialog()
        {
            return MessageBox.Show(robotManager.Translate.Get("Trial version: a product runs for 30 minutes, then the program closes."),
                robotManager.Translate.Get("Trial version"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
