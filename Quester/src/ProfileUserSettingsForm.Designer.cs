using System.Windows.Forms;

namespace Quester
{
    partial class ProfileUserSettingsForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ListQuestSkip = new System.Windows.Forms.CheckedListBox();
            this.Title = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ListQuestSkip
            // 
            this.ListQuestSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListQuestSkip.FormattingEnabled = true;
            this.ListQuestSkip.Location = new System.Drawing.Point(12, 27);
            this.ListQuestSkip.Name = "ListQuestSkip";
            this.ListQuestSkip.Size = new System.Drawing.Size(715, 529);
            this.ListQuestSkip.TabIndex = 0;
            // 
            // Title
            // 
            this.Title.AutoSize = true;
            this.Title.Location = new System.Drawing.Point(9, 9);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(209, 13);
            this.Title.TabIndex = 1;
            this.Title.Text = "Check quests that you don\'t want to skip : ";
            // 
            // ProfileUserSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(739, 578);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.ListQuestSkip);
            this.Name = "ProfileUserSettingsForm";
            this.Text = "Profile User Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckedListBox ListQuestSkip;
        private System.Windows.Forms.Label Title;
    }
}
