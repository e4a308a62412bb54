using System;
using System.Drawing;
using System.Windows.Forms;
using wManager.Wow.ObjectManager;

namespace Quester.Profile.ProfilesCreator
{
    public partial class QuestTools : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuildControls()
        {
            this.OutputBox = new System.Windows.Forms.TextBox();
            this.HeaderButton = new System.Windows.Forms.Button();
            this.SecondButton = new System.Windows.Forms.Button();
            this.GameObjectNameBox = new System.Windows.Forms.TextBox();
            this.ItemTextBox = new System.Windows.Forms.TextBox();
            this.PrimaryButton = new System.Windows.Forms.Button();
            this.QuestIdInputBox = new System.Windows.Forms.TextBox();
            this.ToggleButton = new System.Windows.Forms.Button();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.FilterTextBox = new System.Windows.Forms.TextBox();
            this.ScanButton = new System.Windows.Forms.Button();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.StartButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.ExportButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.HelpButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.SuspendLayout();

            // OutputBox
            this.OutputBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.OutputBox.Location = new System.Drawing.Point(12, 12);
            this.OutputBox.Multiline = true;
            this.OutputBox.Name = StringTable.PathSettings.GetString(26424);
            this.OutputBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.OutputBox.Size = new System.Drawing.Size(691, 666);
            this.OutputBox.TabIndex = 0;
            this.OutputBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnInputKeyDown);

            // HeaderButton
            this.HeaderButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.HeaderButton.Location = new System.Drawing.Point(709, 12);
            this.HeaderButton.Name = StringTable.PathSettings.GetString(26454);
            this.HeaderButton.Size = new System.Drawing.Size(168, 45);
            this.HeaderButton.TabIndex = 1;
            this.HeaderButton.Text = StringTable.PathSettings.GetString(26496);
            this.HeaderButton.UseVisualStyleBackColor = true;
            this.HeaderButton.Click += new System.EventHandler(this.ShowTargetPosition);

            // SecondButton
            this.SecondButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.SecondButton.Location = new System.Drawing.Point(709, 114);
            this.SecondButton.Name = StringTable.PathSettings.GetString(26530);
            this.SecondButton.Size = new System.Drawing.Size(168, 45);
            this.SecondButton.TabIndex = 2;
            this.SecondButton.Text = StringTable.PathSettings.GetString(26574);
            this.SecondButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.SecondButton.UseVisualStyleBackColor = true;
            this.SecondButton.Click += new System.EventHandler(this.ListGameObjectsByName);

            // GameObjectNameBox
            this.GameObjectNameBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.GameObjectNameBox.Location = new System.Drawing.Point(709, 136);
            this.GameObjectNameBox.Name = StringTable.PathSettings.GetString(26624);
            this.GameObjectNameBox.Size = new System.Drawing.Size(168, 20);
            this.GameObjectNameBox.TabIndex = 3;
            this.GameObjectNameBox.Text = StringTable.PathSettings.GetString(26670);
            this.GameObjectNameBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // ItemTextBox
            this.ItemTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ItemTextBox.Location = new System.Drawing.Point(709, 238);
            this.ItemTextBox.Name = StringTable.PathSettings.GetString(26704);
            this.ItemTextBox.Size = new System.Drawing.Size(168, 20);
            this.ItemTextBox.TabIndex = 5;
            this.ItemTextBox.Text = StringTable.PathSettings.GetString(26736);
            this.ItemTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // PrimaryButton
            this.PrimaryButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PrimaryButton.Location = new System.Drawing.Point(709, 216);
            this.PrimaryButton.Name = StringTable.PathSettings.GetString(26756);
            this.PrimaryButton.Size = new System.Drawing.Size(168, 45);
            this.PrimaryButton.TabIndex = 4;
            this.PrimaryButton.Text = StringTable.PathSettings.GetString(26790);
            this.PrimaryButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.PrimaryButton.UseVisualStyleBackColor = true;
            this.PrimaryButton.Click += new System.EventHandler(this.ShowQuestById);

            // QuestIdInputBox
            this.QuestIdInputBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.QuestIdInputBox.Location = new System.Drawing.Point(709, 289);
            this.QuestIdInputBox.Name = StringTable.PathSettings.GetString(26818);
            this.QuestIdInputBox.Size = new System.Drawing.Size(168, 20);
            this.QuestIdInputBox.TabIndex = 7;
            this.QuestIdInputBox.Text = StringTable.PathSettings.GetString(26856);
            this.QuestIdInputBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // ToggleButton
            this.ToggleButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ToggleButton.Location = new System.Drawing.Point(709, 267);
            this.ToggleButton.Name = StringTable.PathSettings.GetString(26872);
            this.ToggleButton.Size = new System.Drawing.Size(168, 45);
            this.ToggleButton.TabIndex = 6;
            this.ToggleButton.Text = StringTable.PathSettings.GetString(26912);
            this.ToggleButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ToggleButton.UseVisualStyleBackColor = true;
            this.ToggleButton.Click += new System.EventHandler(this.ShowQuestDetails);

            // RefreshButton
            this.RefreshButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.RefreshButton.Location = new System.Drawing.Point(709, 63);
            this.RefreshButton.Name = StringTable.PathSettings.GetString(26958);
            this.RefreshButton.Size = new System.Drawing.Size(168, 45);
            this.RefreshButton.TabIndex = 8;
            this.RefreshButton.Text = StringTable.PathSettings.GetString(26994);
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.ShowMyPosition);

            // FilterTextBox
            this.FilterTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.FilterTextBox.Location = new System.Drawing.Point(709, 187);
            this.FilterTextBox.Name = StringTable.PathSettings.GetString(27020);
            this.FilterTextBox.Size = new System.Drawing.Size(168, 20);
            this.FilterTextBox.TabIndex = 10;
            this.FilterTextBox.Text = StringTable.PathSettings.GetString(27068);
            this.FilterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // ScanButton
            this.ScanButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ScanButton.Location = new System.Drawing.Point(709, 165);
            this.ScanButton.Name = StringTable.PathSettings.GetString(27098);
            this.ScanButton.Size = new System.Drawing.Size(168, 45);
            this.ScanButton.TabIndex = 9;
            this.ScanButton.Text = StringTable.PathSettings.GetString(27148);
            this.ScanButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ScanButton.UseVisualStyleBackColor = true;
            this.ScanButton.Click += new System.EventHandler(this.ListUnitsByName);

            // StatusLabel
            this.StatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new System.Drawing.Point(747, 665);
            this.StatusLabel.Name = StringTable.PathSettings.GetString(10168);
            this.StatusLabel.Size = new System.Drawing.Size(130, 13);
            this.StatusLabel.TabIndex = 11;
            this.StatusLabel.Text = StringTable.PathSettings.GetString(27202);

            // StartButton
            this.StartButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.StartButton.Location = new System.Drawing.Point(709, 448);
            this.StartButton.Name = StringTable.PathSettings.GetString(7686);
            this.StartButton.Size = new System.Drawing.Size(168, 54);
            this.StartButton.TabIndex = 12;
            this.StartButton.Text = StringTable.PathSettings.GetString(27252);
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.OpenProfileEditor);

            // StopButton
            this.StopButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.StopButton.Location = new System.Drawing.Point(709, 381);
            this.StopButton.Name = StringTable.PathSettings.GetString(27284);
            this.StopButton.Size = new System.Drawing.Size(168, 61);
            this.StopButton.TabIndex = 13;
            this.StopButton.Text = StringTable.PathSettings.GetString(27326);
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.GenerateProfile);

            // ExportButton
            this.ExportButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ExportButton.Location = new System.Drawing.Point(709, 318);
            this.ExportButton.Name = StringTable.PathSettings.GetString(27522);
            this.ExportButton.Size = new System.Drawing.Size(168, 45);
            this.ExportButton.TabIndex = 14;
            this.ExportButton.Text = StringTable.PathSettings.GetString(27570);
            this.ExportButton.UseVisualStyleBackColor = true;
            this.ExportButton.Click += new System.EventHandler(this.ShowLogQuests);

            // CloseButton
            this.CloseButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CloseButton.Location = new System.Drawing.Point(709, 639);
            this.CloseButton.Name = StringTable.PathSettings.GetString(27626);
            this.CloseButton.Size = new System.Drawing.Size(168, 23);
            this.CloseButton.TabIndex = 15;
            this.CloseButton.Text = StringTable.PathSettings.GetString(27658);
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.OpenDevelopmentTools);

            // HelpButton
            this.HelpButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.HelpButton.Location = new System.Drawing.Point(709, 610);
            this.HelpButton.Name = StringTable.PathSettings.GetString(27696);
            this.HelpButton.Size = new System.Drawing.Size(78, 23);
            this.HelpButton.TabIndex = 16;
            this.HelpButton.Text = StringTable.PathSettings.GetString(27734);
            this.HelpButton.UseVisualStyleBackColor = true;
            this.HelpButton.Click += new System.EventHandler(this.OpenGuideLink);

            // CancelButton
            this.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CancelButton.Location = new System.Drawing.Point(793, 610);
            this.CancelButton.Name = StringTable.PathSettings.GetString(27752);
            this.CancelButton.Size = new System.Drawing.Size(84, 23);
            this.CancelButton.TabIndex = 17;
            this.CancelButton.Text = StringTable.PathSettings.GetString(27796);
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.OpenForumLink);

            // ApplyButton
            this.ApplyButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ApplyButton.Location = new System.Drawing.Point(709, 508);
            this.ApplyButton.Name = StringTable.PathSettings.GetString(7716);
            this.ApplyButton.Size = new System.Drawing.Size(168, 54);
            this.ApplyButton.TabIndex = 18;
            this.ApplyButton.Text = StringTable.PathSettings.GetString(27820);
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ShowQuestKeys);

            // ResetButton
            this.ResetButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ResetButton.Location = new System.Drawing.Point(709, 565);
            this.ResetButton.Name = StringTable.PathSettings.GetString(27906);
            this.ResetButton.Size = new System.Drawing.Size(167, 29);
            this.ResetButton.TabIndex = 19;
            this.ResetButton.Text = StringTable.PathSettings.GetString(27948);
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ConvertHbProfile_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 690);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.HelpButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ExportButton);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.FilterTextBox);
            this.Controls.Add(this.ScanButton);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.QuestIdInputBox);
            this.Controls.Add(this.ToggleButton);
            this.Controls.Add(this.ItemTextBox);
            this.Controls.Add(this.PrimaryButton);
            this.Controls.Add(this.GameObjectNameBox);
            this.Controls.Add(this.SecondButton);
            this.Controls.Add(this.HeaderButton);
            this.Controls.Add(this.OutputBox);
            this.Name = StringTable.PathSettings.GetString(27982);
            this.Text = StringTable.PathSettings.GetString(28006);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static float GetDistanceTo(wManager.Wow.ObjectManager.WoWGameObject n) { return n.GetDistance; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static float GetDistanceTo(wManager.Wow.ObjectManager.WoWUnit n) { return n.GetDistance; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool MatchesNameFilter(string n)
        {
            return n == StringTable.PathSettings.GetString(19792) || n.Contains(StringTable.PathSettings.GetString(19806)) || n == StringTable.PathSettings.GetString(19884);
        }
    }
}
