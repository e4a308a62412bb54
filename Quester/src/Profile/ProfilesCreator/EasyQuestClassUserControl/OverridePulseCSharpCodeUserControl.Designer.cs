namespace Quester.Profile.ProfilesCreator.EasyQuestClassUserControl
{
    public partial class OverridePulseCSharpCodeUserControl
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
            this._codeLabel = new System.Windows.Forms.Label();
            this._overridePulseCSharpRichTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();

            this._codeLabel.AutoSize = true;
            this._codeLabel.Location = new System.Drawing.Point(3, 0);
            this._codeLabel.Name = Quester.Bot.Iruatotoad.TirajaiduAr();
            this._codeLabel.Size = new System.Drawing.Size(48, 13);
            this._codeLabel.TabIndex = 1;
            this._codeLabel.Text = Quester.Bot.Iruatotoad.IkomobiuqoPemaroWuav();

            this._overridePulseCSharpRichTextBox.AcceptsTab = true;
            this._overridePulseCSharpRichTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this._overridePulseCSharpRichTextBox.Location = new System.Drawing.Point(6, 16);
            this._overridePulseCSharpRichTextBox.Name = Quester.Bot.Iruatotoad.Igevu();
            this._overridePulseCSharpRichTextBox.Size = new System.Drawing.Size(415, 381);
            this._overridePulseCSharpRichTextBox.TabIndex = 2;
            this._overridePulseCSharpRichTextBox.Text = "";
            this._overridePulseCSharpRichTextBox.TextChanged += new System.EventHandler(this.OverridePulseTextChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this._overridePulseCSharpRichTextBox);
            this.Controls.Add(this._codeLabel);
            this.Name = Quester.Bot.Iruatotoad.Luoko();
            this.Size = new System.Drawing.Size(427, 403);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _codeLabel;
        private System.Windows.Forms.RichTextBox _overridePulseCSharpRichTextBox;
    }
}
