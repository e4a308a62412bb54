namespace Quester.Profile.ProfilesCreator.EasyQuestClassUserControl
{
    public partial class FollowPathUserControl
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
            this.components = new System.ComponentModel.Container();
            this._pathListBox = new System.Windows.Forms.ListBox();
            this._pathLabel = new System.Windows.Forms.Label();
            this._recordButton = new System.Windows.Forms.Button();
            this._removeButton = new System.Windows.Forms.Button();
            this._recordTimer = new System.Windows.Forms.Timer(this.components);
            this._pathMinDistance = new System.Windows.Forms.NumericUpDown();
            this._pathMinDistanceLabel = new System.Windows.Forms.Label();
            this._isCompleteWhenAtLastPathCheckedbox = new System.Windows.Forms.CheckBox();
            this._forceToStartFirstPosCheckBox = new System.Windows.Forms.CheckBox();
            this._isLoopCheckbox = new System.Windows.Forms.CheckBox();
            this._isHotSpotsCheckbox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this._pathMinDistance)).BeginInit();
            this.SuspendLayout();

            this._pathListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._pathListBox.FormattingEnabled = true;
            this._pathListBox.Location = new System.Drawing.Point(15, 18);
            this._pathListBox.Name = Quester.Bot.Iruatotoad.UbaloixulaxuSukesuhilEbe();
            this._pathListBox.Size = new System.Drawing.Size(406, 134);
            this._pathListBox.TabIndex = 0;

            this._pathLabel.AutoSize = true;
            this._pathLabel.Location = new System.Drawing.Point(3, 2);
            this._pathLabel.Name = Quester.Bot.Iruatotoad.LudoisiacuopoWo();
            this._pathLabel.Size = new System.Drawing.Size(29, 13);
            this._pathLabel.TabIndex = 1;
            this._pathLabel.Text = Quester.Bot.Iruatotoad.Ilainoeduwogiq();

            this._recordButton.Font = new System.Drawing.Font(Quester.Bot.Iruatotoad.Sugekowaedio(), 7.25F, System.Drawing.FontStyle.Bold);
            this._recordButton.Location = new System.Drawing.Point(15, 157);
            this._recordButton.Name = Quester.Bot.Iruatotoad.LumoaraiceihIvoib();
            this._recordButton.Size = new System.Drawing.Size(372, 55);
            this._recordButton.TabIndex = 13;
            this._recordButton.Text = Quester.Bot.Iruatotoad.Liodec();
            this._recordButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this._recordButton.UseVisualStyleBackColor = true;
            this._recordButton.Click += new System.EventHandler(this.followPathRecordClick);

            this._removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._removeButton.Font = new System.Drawing.Font(Quester.Bot.Iruatotoad.XidaijubuXina(), 14.25F, System.Drawing.FontStyle.Bold);
            this._removeButton.Location = new System.Drawing.Point(393, 157);
            this._removeButton.Name = Quester.Bot.Iruatotoad.EdiujoucebainUweohosa();
            this._removeButton.Size = new System.Drawing.Size(28, 55);
            this._removeButton.TabIndex = 14;
            this._removeButton.Text = Quester.Bot.Iruatotoad.Ukeuqohaob();
            this._removeButton.UseVisualStyleBackColor = true;
            this._removeButton.Click += new System.EventHandler(this.RemoveFollowPathPosClick);

            this._recordTimer.Enabled = true;
            this._recordTimer.Interval = 500;
            this._recordTimer.Tick += new System.EventHandler(this.tryToAddPositionToFollowPath);

            this._pathMinDistance.DecimalPlaces = 1;
            this._pathMinDistance.Location = new System.Drawing.Point(239, 184);
            this._pathMinDistance.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this._pathMinDistance.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
            this._pathMinDistance.Name = Quester.Bot.Iruatotoad.Emovioleodotue();
            this._pathMinDistance.Size = new System.Drawing.Size(52, 20);
            this._pathMinDistance.TabIndex = 15;
            this._pathMinDistance.Value = new decimal(new int[] { 35, 0, 0, 65536 });

            this._pathMinDistanceLabel.AutoSize = true;
            this._pathMinDistanceLabel.Location = new System.Drawing.Point(94, 186);
            this._pathMinDistanceLabel.Name = Quester.Bot.Iruatotoad.Afipiehokomapu();
            this._pathMinDistanceLabel.Size = new System.Drawing.Size(139, 13);
            this._pathMinDistanceLabel.TabIndex = 16;
            this._pathMinDistanceLabel.Text = Quester.Bot.Iruatotoad.AqaleuOgujoip();

            this._isCompleteWhenAtLastPathCheckedbox.AutoSize = true;
            this._isCompleteWhenAtLastPathCheckedbox.Location = new System.Drawing.Point(15, 229);
            this._isCompleteWhenAtLastPathCheckedbox.Name = Quester.Bot.Iruatotoad.AsepiLiveo();
            this._isCompleteWhenAtLastPathCheckedbox.Size = new System.Drawing.Size(270, 17);
            this._isCompleteWhenAtLastPathCheckedbox.TabIndex = 17;
            this._isCompleteWhenAtLastPathCheckedbox.Text = Quester.Bot.Iruatotoad.ObaoquLi();
            this._isCompleteWhenAtLastPathCheckedbox.UseVisualStyleBackColor = true;
            this._isCompleteWhenAtLastPathCheckedbox.CheckedChanged += new System.EventHandler(this.IsCompleteWhenAtLastPathCheckedChanged);

            this._forceToStartFirstPosCheckBox.AutoSize = true;
            this._forceToStartFirstPosCheckBox.Location = new System.Drawing.Point(15, 252);
            this._forceToStartFirstPosCheckBox.Name = Quester.Bot.Iruatotoad.Tebouhufekou();
            this._forceToStartFirstPosCheckBox.Size = new System.Drawing.Size(179, 17);
            this._forceToStartFirstPosCheckBox.TabIndex = 18;
            this._forceToStartFirstPosCheckBox.Text = Quester.Bot.Iruatotoad.Iguexuihu();
            this._forceToStartFirstPosCheckBox.UseVisualStyleBackColor = true;
            this._forceToStartFirstPosCheckBox.CheckedChanged += new System.EventHandler(this.forceToStartFirstPosCheckboxCheckedChanged);

            this._isLoopCheckbox.AutoSize = true;
            this._isLoopCheckbox.Location = new System.Drawing.Point(326, 229);
            this._isLoopCheckbox.Name = Quester.Bot.Iruatotoad.JahifoRon();
            this._isLoopCheckbox.Size = new System.Drawing.Size(61, 17);
            this._isLoopCheckbox.TabIndex = 19;
            this._isLoopCheckbox.Text = Quester.Bot.Iruatotoad.Ruviecosiusej();
            this._isLoopCheckbox.UseVisualStyleBackColor = true;
            this._isLoopCheckbox.CheckedChanged += new System.EventHandler(this.IsLoopCheckboxCheckedChanged);

            this._isHotSpotsCheckbox.AutoSize = true;
            this._isHotSpotsCheckbox.Location = new System.Drawing.Point(326, 252);
            this._isHotSpotsCheckbox.Name = Quester.Bot.Iruatotoad.VawaveiciaceoLijuroqo();
            this._isHotSpotsCheckbox.Size = new System.Drawing.Size(79, 17);
            this._isHotSpotsCheckbox.TabIndex = 20;
            this._isHotSpotsCheckbox.Text = Quester.Bot.Iruatotoad.Arufuem();
            this._isHotSpotsCheckbox.UseVisualStyleBackColor = true;
            this._isHotSpotsCheckbox.CheckedChanged += new System.EventHandler(this.IsHotSpotsCheckboxCheckedChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this._isHotSpotsCheckbox);
            this.Controls.Add(this._isLoopCheckbox);
            this.Controls.Add(this._forceToStartFirstPosCheckBox);
            this.Controls.Add(this._isCompleteWhenAtLastPathCheckedbox);
            this.Controls.Add(this._pathMinDistanceLabel);
            this.Controls.Add(this._pathMinDistance);
            this.Controls.Add(this._removeButton);
            this.Controls.Add(this._recordButton);
            this.Controls.Add(this._pathLabel);
            this.Controls.Add(this._pathListBox);
            this.Name = Quester.Bot.Iruatotoad.Axoxoe();
            this.Size = new System.Drawing.Size(434, 284);
            ((System.ComponentModel.ISupportInitialize)(this._pathMinDistance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox _pathListBox;
        private System.Windows.Forms.Label _pathLabel;
        private System.Windows.Forms.Button _recordButton;
        private System.Windows.Forms.Button _removeButton;
        private System.Windows.Forms.Timer _recordTimer;
        private System.Windows.Forms.NumericUpDown _pathMinDistance;
        private System.Windows.Forms.Label _pathMinDistanceLabel;
        private System.Windows.Forms.CheckBox _isCompleteWhenAtLastPathCheckedbox;
        private System.Windows.Forms.CheckBox _forceToStartFirstPosCheckBox;
        private System.Windows.Forms.CheckBox _isLoopCheckbox;
        private System.Windows.Forms.CheckBox _isHotSpotsCheckbox;
    }
}
