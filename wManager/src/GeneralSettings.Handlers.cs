namespace wManager
{
	using System;
	using System.Windows.Forms;
	using robotManager;
	using robotManager.Helpful;
	using robotManager.Helpful.Forms;
	using wManager;
	using wManager.Wow.Forms;
	using wManager.Wow.Helpers;
	using wManager.Wow.Helpers.FightClassCreator;

	public partial class GeneralSettings : Form
	{
		/// <summary>
		/// Shows the values of a new wManagerSetting; the character's settings change only when
		/// saved.
		/// </summary>
		private void ResetToDefault(object sender, EventArgs e)
		{
			try
			{
				LoadSettingsToForm(new wManagerSetting());
			}
			catch (Exception ex)
			{
				Logging.WriteError(StringLookup.tu(-1493507584) + ex, true);
			}
		}

		private void CloseForm(object sender, EventArgs e)
		{
			try
			{
				Dispose();
			}
			catch (Exception ex)
			{
				Logging.WriteError(StringLookup.tu(-1493507516) + ex, true);
			}
		}

		/// <summary>
		/// Only a close by the user asks. The window closes whatever the answer and saves only on
		/// Yes; other close reasons close without asking or saving.
		/// </summary>
		private void ConfirmExit(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (e.CloseReason == CloseReason.UserClosing && 
					MessageBox.Show(Translate.Get(StringLookup.tu(-1493507399)) + StringLookup.tu(-1493507363), 
					Translate.Get(StringLookup.tu(-1493507371)), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					SaveSettingsFromForm();
				}
			}
			catch (Exception ex)
			{
				Logging.WriteError(StringLookup.tu(-1493507378) + ex, true);
			}
		}

		/// <summary>
		/// The path is the program's directory, a looked-up part, and the name chosen in the list.
		/// </summary>
		private void ShowCustomClassConfig(object sender, EventArgs e)
		{
			try
			{
				string text = Others.GetCurrentDirectory + StringLookup.tu(-1493513733) + fightClassComboBox.Text;
				CustomClass.ShowConfigurationCustomClass(text);
			}
			catch (Exception ex)
			{
				Logging.WriteError(StringLookup.tu(-1493507283) + ex, true);
			}
		}

		private void OpenFightClassCreator(object sender, EventArgs e)
		{
			try
			{
				Creator creator = new Creator();
				// Takes this window's TopMost so the creator is not hidden behind it.
				creator.TopMost = TopMost;
				creator.Show();
			}
			catch (Exception ex)
			{
				Logging.WriteError(StringLookup.tu(-1493507174) + ex, true);
			}
		}

		private void OpenHomePageLink(object sender, EventArgs e)
		{
			Others.OpenWebBrowserOrApplication(StringLookup.tu(-1493507110));
		}

		private void OpenWikiLink(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Others.OpenWebBrowserOrApplication(StringLookup.tu(-1493508064));
		}

		private void OpenDonationLink(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Others.OpenWebBrowserOrApplication(StringLookup.tu(-1493507989));
		}

		private void OpenForumLink(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Others.OpenWebBrowserOrApplication(StringLookup.tu(-1493507907));
		}

		private void ShowIgnoredPlayersGrid(object sender, EventArgs e)
		{
			PopUpPropertyGrid popUpPropertyGrid = new PopUpPropertyGrid(
				wManagerSetting.CurrentSetting.IgnoredNerbyPlayer, 
				StringLookup.tu(-1493509143), false, false);
			popUpPropertyGrid.TopMost = TopMost;
			// Modal: returns only once the grid is closed.
			popUpPropertyGrid.ShowDialog();
		}

		/// <summary>
		/// Relies on the form's KeyPreview to see keys typed into its controls. Exceptions are
		/// dropped, so a keystroke never shows an error.
		/// </summary>
		private void SaveOnCtrlS(object sender, KeyEventArgs e)
		{
			try
			{
				if (e.Control && e.KeyCode == Keys.S)
				{
					SaveOnShortcut(sender, e);
				}
			}
			catch (Exception)
			{
			}
		}

		private void OpenBuyWindow(object sender, EventArgs e)
		{
			new BuyWindow().ShowDialog();
		}

		/// <summary>
		/// components holds what InitializeComponent registered, and it is disposed with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
