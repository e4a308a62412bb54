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
			Thread thread;
			// Runs on its own thread so the caller returns at once; this thread stops the product
			// when the routine ends or is skipped.
			thread = new Thread(RunProspecting);
			thread.Name = StringTable.APY0c0X5F(476);
			thread.Start();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RunProspecting()
		{
			ProspectingState s;
			if (((wManagerSetting)GetCurrentSetting()).ProspectingList.Count > 0)
			{
				s = new ProspectingState();
				s.Run();
				LogMessage(StringTable.APY0c0X5F(686));
				StopProduct();
				return;
			}
			// The warning box blocks this thread until dismissed, so the product stops only
			// afterwards.
			MessageBox.Show(Translate.Get(StringTable.APY0c0X5F(516)));
			StopProduct();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentSetting()
		{
			return wManagerSetting.CurrentSetting;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StopProduct()
		{
			return robotManager.Products.Products.ProductStop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LogMessage(object o)
		{
			Logging.Write((string)o);
		}
	}
}
