namespace Quester.Profile.ProfilesCreator.EasyQuestClassUserControl
{
    public partial class FollowNpcUserControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._positionLabel = new System.Windows.Forms.Label();
            this._npcEntryLabel = new System.Windows.Forms.Label();
            this._followFindNpcButton = new System.Windows.Forms.Button();
            this._followFindPlayerButton = new System.Windows.Forms.Button();
            this._followFindNpcEntryButton = new System.Windows.Forms.Button();
            this._followAssistCheckBox = new System.Windows.Forms.CheckBox();
            this._followDownCoordinatesTextBox = new System.Windows.Forms.TextBox();
            this._followDistanceLabel = new System.Windows.Forms.Label();
            this._followDistance = new System.Windows.Forms.NumericUpDown();
            this._followNpcEntry = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this._followDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._followNpcEntry)).BeginInit();
            this.SuspendLayout();

            this._positionLabel.AutoSize = true;
            this._positionLabel.Location = new System.Drawing.Point(3, 6);
            this._positionLabel.Name = Quester.Bot.Iruatotoad.Eneguikeup();
            this._positionLabel.Size = new System.Drawing.Size(71, 13);
            this._positionLabel.TabIndex = 1;
            this._positionLabel.Text = Quester.Bot.Iruatotoad.UxajahiapiabQaipaeleDuap();

            this._npcEntryLabel.AutoSize = true;
            this._npcEntryLabel.Location = new System.Drawing.Point(3, 66);
            this._npcEntryLabel.Name = Quester.Bot.Iruatotoad.MebaeciejiaqiViak();
            this._npcEntryLabel.Size = new System.Drawing.Size(67, 13);
            this._npcEntryLabel.TabIndex = 2;
            this._npcEntryLabel.Text = Quester.Bot.Iruatotoad.Culoageotu();

            this._followFindNpcButton.Font = new System.Drawing.Font(Quester.Bot.Iruatotoad.Alujidiwoemeq(), 7.25F, System.Drawing.FontStyle.Bold);
            this._followFindNpcButton.Location = new System.Drawing.Point(74, 29);
            this._followFindNpcButton.Name = Quester.Bot.Iruatotoad.HoihuibewiWe();
            this._followFindNpcButton.Size = new System.Drawing.Size(141, 24);
            this._followFindNpcButton.TabIndex = 12;
            this._followFindNpcButton.Text = Quester.Bot.Iruatotoad.EnoakaovuiSu();
            this._followFindNpcButton.UseVisualStyleBackColor = true;
            this._followFindNpcButton.Click += new System.EventHandler(this.FollowFindNpcClick);

            this._followFindPlayerButton.Font = new System.Drawing.Font(Quester.Bot.Iruatotoad.Qouxea(), 7.25F, System.Drawing.FontStyle.Bold);
            this._followFindPlayerButton.Location = new System.Drawing.Point(231, 29);
            this._followFindPlayerButton.Name = Quester.Bot.Iruatotoad.Awufoejaufo();
            this._followFindPlayerButton.Size = new System.Drawing.Size(144, 24);
            this._followFindPlayerButton.TabIndex = 13;
            this._followFindPlayerButton.Text = Quester.Bot.Iruatotoad.FehowaBeowu();
            this._followFindPlayerButton.UseVisualStyleBackColor = true;
            this._followFindPlayerButton.Click += new System.EventHandler(this.FollowFindPlayerClick);

            this._followFindNpcEntryButton.Font = new System.Drawing.Font(Quester.Bot.Iruatotoad.UpeadelobLaikiu(), 7.25F, System.Drawing.FontStyle.Bold);
            this._followFindNpcEntryButton.Location = new System.Drawing.Point(231, 61);
            this._followFindNpcEntryButton.Name = Quester.Bot.Iruatotoad.HiatareiqokopDamop();
            this._followFindNpcEntryButton.Size = new System.Drawing.Size(141, 23);
            this._followFindNpcEntryButton.TabIndex = 15;
            this._followFindNpcEntryButton.Text = Quester.Bot.Iruatotoad.Jeubiucaucuo();
            this._followFindNpcEntryButton.UseVisualStyleBackColor = true;
            this._followFindNpcEntryButton.Click += new System.EventHandler(this.FollowFindNpcEntryClick);

            this._followAssistCheckBox.Location = new System.Drawing.Point(6, 127);
            this._followAssistCheckBox.Name = Quester.Bot.Iruatotoad.JikiruwoEbuc();
            this._followAssistCheckBox.Size = new System.Drawing.Size(143, 20);
            this._followAssistCheckBox.TabIndex = 32;
            this._followAssistCheckBox.Text = Quester.Bot.Iruatotoad.Roiruineaf();
            this._followAssistCheckBox.UseVisualStyleBackColor = true;
            this._followAssistCheckBox.CheckedChanged += new System.EventHandler(this.FollowAssistCheckedChanged);

            this._followDownCoordinatesTextBox.Location = new System.Drawing.Point(74, 3);
            this._followDownCoordinatesTextBox.Name = Quester.Bot.Iruatotoad.TamigeruihowijEsujemao();
            this._followDownCoordinatesTextBox.ReadOnly = true;
            this._followDownCoordinatesTextBox.Size = new System.Drawing.Size(301, 20);
            this._followDownCoordinatesTextBox.TabIndex = 33;

            this._followDistanceLabel.AutoSize = true;
            this._followDistanceLabel.Location = new System.Drawing.Point(3, 101);
            this._followDistanceLabel.Name = Quester.Bot.Iruatotoad.Ovivou();
            this._followDistanceLabel.Size = new System.Drawing.Size(83, 13);
            this._followDistanceLabel.TabIndex = 35;
            this._followDistanceLabel.Text = Quester.Bot.Iruatotoad.Ewumace();

            this._followDistance.DecimalPlaces = 1;
            this._followDistance.Location = new System.Drawing.Point(92, 99);
            this._followDistance.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this._followDistance.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this._followDistance.Name = Quester.Bot.Iruatotoad.TeafaekeurigeJufowaose();
            this._followDistance.Size = new System.Drawing.Size(123, 20);
            this._followDistance.TabIndex = 37;
            this._followDistance.Value = new decimal(new int[] { 35, 0, 0, 65536 });
            this._followDistance.ValueChanged += new System.EventHandler(this.FollowDistanceValueChanged);

            this._followNpcEntry.Location = new System.Drawing.Point(74, 66);
            this._followNpcEntry.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this._followNpcEntry.Name = Quester.Bot.Iruatotoad.Reosuqoabai();
            this._followNpcEntry.Size = new System.Drawing.Size(141, 20);
            this._followNpcEntry.TabIndex = 38;
            this._followNpcEntry.Value = new decimal(new int[] { 35, 0, 0, 65536 });
            this._followNpcEntry.ValueChanged += new System.EventHandler(this.UpDownFollownpcChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this._followNpcEntry);
            this.Controls.Add(this._followDistance);
            this.Controls.Add(this._followDistanceLabel);
            this.Controls.Add(this._followDownCoordinatesTextBox);
            this.Controls.Add(this._followAssistCheckBox);
            this.Controls.Add(this._followFindNpcEntryButton);
            this.Controls.Add(this._followFindPlayerButton);
            this.Controls.Add(this._followFindNpcButton);
            this.Controls.Add(this._npcEntryLabel);
            this.Controls.Add(this._positionLabel);
            this.Name = Quester.Bot.Iruatotoad.Ujoeseto();
            this.Size = new System.Drawing.Size(446, 169);
            ((System.ComponentModel.ISupportInitialize)(this._followDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._followNpcEntry)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _positionLabel;
        private System.Windows.Forms.Label _npcEntryLabel;
        private System.Windows.Forms.Button _followFindNpcButton;
        private System.Windows.Forms.Button _followFindPlayerButton;
        private System.Windows.Forms.Button _followFindNpcEntryButton;
        private System.Windows.Forms.CheckBox _followAssistCheckBox;
        private System.Windows.Forms.TextBox _followDownCoordinatesTextBox;
        private System.Windows.Forms.Label _followDistanceLabel;
        private System.Windows.Forms.NumericUpDown _followDistance;
        private System.Windows.Forms.NumericUpDown _followNpcEntry;
    }
}
