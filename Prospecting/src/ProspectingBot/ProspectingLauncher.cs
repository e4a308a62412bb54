/*
 * Starts prospecting on a separate thread that runs a prospecting state once when the current
 * settings list any prospecting entries, or otherwise shows a translated message box; both paths
 * then stop the running product.
 */
using System.Threading;
using robotManager;
using robotManager.Helpful;
using wManager;
using System.Windows.Forms;

using wManager.Wow.Bot.States;
using System.Runtime.CompilerServices;
namespace ProspectingBot
{
	internal class ProspectingLauncher
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void StartProspecting()
		{
			// StartProspecting returns as soon as the thread starts, so the caller is not blocked
			// while the state runs.
			Thread thread = new Thread(RunProspecting);
			thread.Name = StringTable.APY0c0X5F(476);
			thread.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RunProspecting()
		{
			if (GetCurrentSetting().ProspectingList.Count > 0)
			{
				ProspectingState state = new ProspectingState();
				// Run blocks this worker thread until the state finishes, so the log message and
				// the product stop come only afterwards.
				state.Run();
				LogMessage(StringTable.APY0c0X5F(686));
				StopProduct();
				return;
			}
			MessageBox.Show(Translate.Get(StringTable.APY0c0X5F(516)));
			StopProduct();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static wManagerSetting GetCurrentSetting()
		{
			return wManagerSetting.CurrentSetting;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StopProduct()
		{
			return robotManager.Products.Products.ProductStop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogMessage(string message)
		{
			Logging.Write(message);
		}
	}
}
