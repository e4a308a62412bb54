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
            this.TargetPositionButton = new System.Windows.Forms.Button();
            this.GameObjectsButton = new System.Windows.Forms.Button();
            this.GameObjectNameBox = new System.Windows.Forms.TextBox();
            this.QuestIdBox = new System.Windows.Forms.TextBox();
            this.QuestButton = new System.Windows.Forms.Button();
            this.NpcIdBox = new System.Windows.Forms.TextBox();
            this.NpcButton = new System.Windows.Forms.Button();
            this.MyPositionButton = new System.Windows.Forms.Button();
            this.FilterTextBox = new System.Windows.Forms.TextBox();
            this.UnitsButton = new System.Windows.Forms.Button();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.ProfileEditorButton = new System.Windows.Forms.Button();
            this.GenerateButton = new System.Windows.Forms.Button();
            this.LogQuestsButton = new System.Windows.Forms.Button();
            this.DevelopmentToolsButton = new System.Windows.Forms.Button();
            this.GuideLinkButton = new System.Windows.Forms.Button();
            this.ForumLinkButton = new System.Windows.Forms.Button();
            this.QuestScriptsButton = new System.Windows.Forms.Button();
            this.ConvertHbProfileButton = new System.Windows.Forms.Button();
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

            // TargetPositionButton
            this.TargetPositionButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.TargetPositionButton.Location = new System.Drawing.Point(709, 12);
            this.TargetPositionButton.Name = StringTable.PathSettings.GetString(26454);
            this.TargetPositionButton.Size = new System.Drawing.Size(168, 45);
            this.TargetPositionButton.TabIndex = 1;
            this.TargetPositionButton.Text = StringTable.PathSettings.GetString(26496);
            this.TargetPositionButton.UseVisualStyleBackColor = true;
            this.TargetPositionButton.Click += new System.EventHandler(this.ShowTargetPosition);

            // GameObjectsButton
            this.GameObjectsButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.GameObjectsButton.Location = new System.Drawing.Point(709, 114);
            this.GameObjectsButton.Name = StringTable.PathSettings.GetString(26530);
            this.GameObjectsButton.Size = new System.Drawing.Size(168, 45);
            this.GameObjectsButton.TabIndex = 2;
            this.GameObjectsButton.Text = StringTable.PathSettings.GetString(26574);
            this.GameObjectsButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.GameObjectsButton.UseVisualStyleBackColor = true;
            this.GameObjectsButton.Click += new System.EventHandler(this.ListGameObjectsByName);

            // GameObjectNameBox
            this.GameObjectNameBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.GameObjectNameBox.Location = new System.Drawing.Point(709, 136);
            this.GameObjectNameBox.Name = StringTable.PathSettings.GetString(26624);
            this.GameObjectNameBox.Size = new System.Drawing.Size(168, 20);
            this.GameObjectNameBox.TabIndex = 3;
            this.GameObjectNameBox.Text = StringTable.PathSettings.GetString(26670);
            this.GameObjectNameBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // QuestIdBox
            this.QuestIdBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.QuestIdBox.Location = new System.Drawing.Point(709, 238);
            this.QuestIdBox.Name = StringTable.PathSettings.GetString(26704);
            this.QuestIdBox.Size = new System.Drawing.Size(168, 20);
            this.QuestIdBox.TabIndex = 5;
            this.QuestIdBox.Text = StringTable.PathSettings.GetString(26736);
            this.QuestIdBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // QuestButton
            this.QuestButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.QuestButton.Location = new System.Drawing.Point(709, 216);
            this.QuestButton.Name = StringTable.PathSettings.GetString(26756);
            this.QuestButton.Size = new System.Drawing.Size(168, 45);
            this.QuestButton.TabIndex = 4;
            this.QuestButton.Text = StringTable.PathSettings.GetString(26790);
            this.QuestButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.QuestButton.UseVisualStyleBackColor = true;
            this.QuestButton.Click += new System.EventHandler(this.ShowQuestById);

            // NpcIdBox
            this.NpcIdBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.NpcIdBox.Location = new System.Drawing.Point(709, 289);
            this.NpcIdBox.Name = StringTable.PathSettings.GetString(26818);
            this.NpcIdBox.Size = new System.Drawing.Size(168, 20);
            this.NpcIdBox.TabIndex = 7;
            this.NpcIdBox.Text = StringTable.PathSettings.GetString(26856);
            this.NpcIdBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // NpcButton
            this.NpcButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.NpcButton.Location = new System.Drawing.Point(709, 267);
            this.NpcButton.Name = StringTable.PathSettings.GetString(26872);
            this.NpcButton.Size = new System.Drawing.Size(168, 45);
            this.NpcButton.TabIndex = 6;
            this.NpcButton.Text = StringTable.PathSettings.GetString(26912);
            this.NpcButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.NpcButton.UseVisualStyleBackColor = true;
            this.NpcButton.Click += new System.EventHandler(this.ShowNpcDetails);

            // MyPositionButton
            this.MyPositionButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.MyPositionButton.Location = new System.Drawing.Point(709, 63);
            this.MyPositionButton.Name = StringTable.PathSettings.GetString(26958);
            this.MyPositionButton.Size = new System.Drawing.Size(168, 45);
            this.MyPositionButton.TabIndex = 8;
            this.MyPositionButton.Text = StringTable.PathSettings.GetString(26994);
            this.MyPositionButton.UseVisualStyleBackColor = true;
            this.MyPositionButton.Click += new System.EventHandler(this.ShowMyPosition);

            // FilterTextBox
            this.FilterTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.FilterTextBox.Location = new System.Drawing.Point(709, 187);
            this.FilterTextBox.Name = StringTable.PathSettings.GetString(27020);
            this.FilterTextBox.Size = new System.Drawing.Size(168, 20);
            this.FilterTextBox.TabIndex = 10;
            this.FilterTextBox.Text = StringTable.PathSettings.GetString(27068);
            this.FilterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // UnitsButton
            this.UnitsButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.UnitsButton.Location = new System.Drawing.Point(709, 165);
            this.UnitsButton.Name = StringTable.PathSettings.GetString(27098);
            this.UnitsButton.Size = new System.Drawing.Size(168, 45);
            this.UnitsButton.TabIndex = 9;
            this.UnitsButton.Text = StringTable.PathSettings.GetString(27148);
            this.UnitsButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.UnitsButton.UseVisualStyleBackColor = true;
            this.UnitsButton.Click += new System.EventHandler(this.ListUnitsByName);

            // StatusLabel
            this.StatusLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.StatusLabel.AutoSize = true;
            this.StatusLabel.Location = new System.Drawing.Point(747, 665);
            this.StatusLabel.Name = StringTable.PathSettings.GetString(10168);
            this.StatusLabel.Size = new System.Drawing.Size(130, 13);
            this.StatusLabel.TabIndex = 11;
            this.StatusLabel.Text = StringTable.PathSettings.GetString(27202);

            // ProfileEditorButton
            this.ProfileEditorButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ProfileEditorButton.Location = new System.Drawing.Point(709, 448);
            this.ProfileEditorButton.Name = StringTable.PathSettings.GetString(7686);
            this.ProfileEditorButton.Size = new System.Drawing.Size(168, 54);
            this.ProfileEditorButton.TabIndex = 12;
            this.ProfileEditorButton.Text = StringTable.PathSettings.GetString(27252);
            this.ProfileEditorButton.UseVisualStyleBackColor = true;
            this.ProfileEditorButton.Click += new System.EventHandler(this.OpenProfileEditor);

            // GenerateButton
            this.GenerateButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.GenerateButton.Location = new System.Drawing.Point(709, 381);
            this.GenerateButton.Name = StringTable.PathSettings.GetString(27284);
            this.GenerateButton.Size = new System.Drawing.Size(168, 61);
            this.GenerateButton.TabIndex = 13;
            this.GenerateButton.Text = StringTable.PathSettings.GetString(27326);
            this.GenerateButton.UseVisualStyleBackColor = true;
            this.GenerateButton.Click += new System.EventHandler(this.GenerateProfile);

            // LogQuestsButton
            this.LogQuestsButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.LogQuestsButton.Location = new System.Drawing.Point(709, 318);
            this.LogQuestsButton.Name = StringTable.PathSettings.GetString(27522);
            this.LogQuestsButton.Size = new System.Drawing.Size(168, 45);
            this.LogQuestsButton.TabIndex = 14;
            this.LogQuestsButton.Text = StringTable.PathSettings.GetString(27570);
            this.LogQuestsButton.UseVisualStyleBackColor = true;
            this.LogQuestsButton.Click += new System.EventHandler(this.ShowLogQuests);

            // DevelopmentToolsButton
            this.DevelopmentToolsButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.DevelopmentToolsButton.Location = new System.Drawing.Point(709, 639);
            this.DevelopmentToolsButton.Name = StringTable.PathSettings.GetString(27626);
            this.DevelopmentToolsButton.Size = new System.Drawing.Size(168, 23);
            this.DevelopmentToolsButton.TabIndex = 15;
            this.DevelopmentToolsButton.Text = StringTable.PathSettings.GetString(27658);
            this.DevelopmentToolsButton.UseVisualStyleBackColor = true;
            this.DevelopmentToolsButton.Click += new System.EventHandler(this.OpenDevelopmentTools);

            // GuideLinkButton
            this.GuideLinkButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.GuideLinkButton.Location = new System.Drawing.Point(709, 610);
            this.GuideLinkButton.Name = StringTable.PathSettings.GetString(27696);
            this.GuideLinkButton.Size = new System.Drawing.Size(78, 23);
            this.GuideLinkButton.TabIndex = 16;
            this.GuideLinkButton.Text = StringTable.PathSettings.GetString(27734);
            this.GuideLinkButton.UseVisualStyleBackColor = true;
            this.GuideLinkButton.Click += new System.EventHandler(this.OpenGuideLink);

            // ForumLinkButton
            this.ForumLinkButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ForumLinkButton.Location = new System.Drawing.Point(793, 610);
            this.ForumLinkButton.Name = StringTable.PathSettings.GetString(27752);
            this.ForumLinkButton.Size = new System.Drawing.Size(84, 23);
            this.ForumLinkButton.TabIndex = 17;
            this.ForumLinkButton.Text = StringTable.PathSettings.GetString(27796);
            this.ForumLinkButton.UseVisualStyleBackColor = true;
            this.ForumLinkButton.Click += new System.EventHandler(this.OpenForumLink);

            // QuestScriptsButton
            this.QuestScriptsButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.QuestScriptsButton.Location = new System.Drawing.Point(709, 508);
            this.QuestScriptsButton.Name = StringTable.PathSettings.GetString(7716);
            this.QuestScriptsButton.Size = new System.Drawing.Size(168, 54);
            this.QuestScriptsButton.TabIndex = 18;
            this.QuestScriptsButton.Text = StringTable.PathSettings.GetString(27820);
            this.QuestScriptsButton.UseVisualStyleBackColor = true;
            this.QuestScriptsButton.Click += new System.EventHandler(this.ShowQuestKeys);

            // ConvertHbProfileButton
            this.ConvertHbProfileButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ConvertHbProfileButton.Location = new System.Drawing.Point(709, 565);
            this.ConvertHbProfileButton.Name = StringTable.PathSettings.GetString(27906);
            this.ConvertHbProfileButton.Size = new System.Drawing.Size(167, 29);
            this.ConvertHbProfileButton.TabIndex = 19;
            this.ConvertHbProfileButton.Text = StringTable.PathSettings.GetString(27948);
            this.ConvertHbProfileButton.UseVisualStyleBackColor = true;
            this.ConvertHbProfileButton.Click += new System.EventHandler(this.ConvertHbProfile_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(889, 690);
            this.Controls.Add(this.ConvertHbProfileButton);
            this.Controls.Add(this.QuestScriptsButton);
            this.Controls.Add(this.ForumLinkButton);
            this.Controls.Add(this.GuideLinkButton);
            this.Controls.Add(this.DevelopmentToolsButton);
            this.Controls.Add(this.LogQuestsButton);
            this.Controls.Add(this.GenerateButton);
            this.Controls.Add(this.ProfileEditorButton);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.FilterTextBox);
            this.Controls.Add(this.UnitsButton);
            this.Controls.Add(this.MyPositionButton);
            this.Controls.Add(this.NpcIdBox);
            this.Controls.Add(this.NpcButton);
            this.Controls.Add(this.QuestIdBox);
            this.Controls.Add(this.QuestButton);
            this.Controls.Add(this.GameObjectNameBox);
            this.Controls.Add(this.GameObjectsButton);
            this.Controls.Add(this.TargetPositionButton);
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
