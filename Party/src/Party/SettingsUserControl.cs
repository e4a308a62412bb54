/*
 * Settings panel that edits PartySetting.CurrentSetting. The constructor builds the controls,
 * translates their labels and then fills them from the current settings. Moving the mouse off the
 * heal checkbox, or a key release handled by wManagerSettingUserControl_KeyUpEvent, copies every
 * field back and saves. Each save writes all three fields at once.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;
using robotManager.Helpful;

namespace Party
{
	public partial class SettingsUserControl : UserControl
	{
		public SettingsUserControl()
		{
			this.InitializeComponent();
			this.Translate();
			// Loading must follow InitializeComponent, because it writes into the controls that
			// call creates.
			this.LoadSettings();
		}

		private void Translate()
		{
			this.HealBotCheckBox.Translate();
			this.FollowDistanceLabel.Translate();
			this.FollowNameLabel.Translate();
		}

		private void SaveSettings()
		{
			try
			{
				// IsChecked is a nullable bool, so an indeterminate (null) state is stored as
				// false.
				Party.Bot.PartySetting.CurrentSetting.HealBot = this.HealBotCheckBox.IsChecked == true;
				uint followDistance;
				// Text that is not an unsigned integer, such as "abc" or "-5", fails to parse and
				// leaves the previous FollowDistance unchanged, while the other fields are still
				// saved.
				if (uint.TryParse(this.FollowDistanceTextBox.Text, out followDistance))
				{
					Party.Bot.PartySetting.CurrentSetting.FollowDistance = followDistance;
				}
				Party.Bot.PartySetting.CurrentSetting.FollowName = this.FollowNameTextBox.Text;
				Party.Bot.PartySetting.CurrentSetting.Save();
			}
			catch (Exception ex)
			{
				Logging.WriteError(string.Concat(new object[]
				{
					base.GetType().Name,
					"::SaveSettings(): ",
					ex
				}), true);
			}
		}

		private void LoadSettings()
		{
			try
			{
				this.HealBotCheckBox.IsChecked = Party.Bot.PartySetting.CurrentSetting.HealBot;
				this.FollowDistanceTextBox.Text = Party.Bot.PartySetting.CurrentSetting.FollowDistance.ToString(CultureInfo.InvariantCulture);
				this.FollowNameTextBox.Text = Party.Bot.PartySetting.CurrentSetting.FollowName;
			}
			catch (Exception ex)
			{
				Logging.WriteError(base.GetType().Name + "::Load(): " + ex, true);
			}
		}

		private void HealBotCheckBox_MouseLeave(object sender, MouseEventArgs e)
		{
			this.SaveSettings();
		}

		private void wManagerSettingUserControl_KeyUpEvent(object sender, KeyEventArgs e)
		{
			this.SaveSettings();
		}
	}
}
