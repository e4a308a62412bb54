/*
 * Lists the given guide names in a resizable list box; clicking OK copies the selected name into
 * SelectedGuide and hides the form for the caller to read.
 */
using Quester.Bot;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Quester.Profile.Zygor
{
    /// <summary>
    ///     Guide selection dialog form
    /// </summary>
    public class ZygorSelectGuideForm : Form
    {
        #region Components
        readonly IContainer components;
        ListBox guidesListBox;
        Button okButton;
        #endregion

        #region Variables
        /// <summary>
        /// Still empty if OK is clicked with nothing selected, so callers must treat an empty
        /// string as no choice.
        /// </summary>
        public string SelectedGuide = string.Empty;
        #endregion

        #region Constructors
        public ZygorSelectGuideForm(List<string> guidesNames)
        {
            InitializeComponent();
            // Names appear in list order; a null list throws here.
            guidesListBox.Items.AddRange(guidesNames.ToArray());
        }
        #endregion

        #region Events
        void OkButton_Click(object sender, System.EventArgs e)
        {
            if (guidesListBox.SelectedItem != null)
                SelectedGuide = (string)guidesListBox.SelectedItem;

            // Hides rather than closes, leaving the form object and SelectedGuide in place for the
            // caller.
            this.Hide();
        }
        #endregion

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Auto Generated Code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {

            guidesListBox = new System.Windows.Forms.ListBox();
            okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // guidesListBox
            // 
            guidesListBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            guidesListBox.FormattingEnabled = true;
            guidesListBox.Location = new System.Drawing.Point(12, 12);
            guidesListBox.Name = BotStrings.GuidesListBoxName();
            guidesListBox.Size = new System.Drawing.Size(712, 225);
            guidesListBox.TabIndex = 0;
            // 
            // okButton
            // 
            okButton.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            okButton.Location = new System.Drawing.Point(12, 243);
            okButton.Name = BotStrings.OkButtonName();
            okButton.Size = new System.Drawing.Size(712, 23);
            okButton.TabIndex = 1;
            okButton.Text = BotStrings.OkButtonText();
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OkButton_Click;
            // 
            // ZygorSelectGuideForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(736, 275);
            this.Controls.Add(okButton);
            this.Controls.Add(guidesListBox);
            this.Name = BotStrings.SelectGuideFormName();
            this.Text = BotStrings.SelectGuideFormTitle();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
