/*
 * Edits the C# source text in the object passed in: the constructor loads its Code into the rich
 * text box, and each text change copies the whole box text back into Code.
 */
using System;
using System.Windows.Forms;

namespace Quester.Profile.ProfilesCreator.EasyQuestClassUserControl
{
    public partial class OverridePulseCSharpCodeUserControl : UserControl
    {
        private readonly OverridePulseCSharpCodeEasyQuestClass _overridePulseCSharpEasyQuestClass;

        public OverridePulseCSharpCodeUserControl(ref OverridePulseCSharpCodeEasyQuestClass overridePulseCSharpCodeEasyQuestClass)
        {
            InitializeComponent();
            _overridePulseCSharpEasyQuestClass = overridePulseCSharpCodeEasyQuestClass;
            // Setting Text raises TextChanged, which writes the same string back into Code.
            _overridePulseCSharpRichTextBox.Text = _overridePulseCSharpEasyQuestClass.Code;
        }

        private void OverridePulseTextChanged(object sender, EventArgs e)
        {
            _overridePulseCSharpEasyQuestClass.Code = _overridePulseCSharpRichTextBox.Text;
        }
    }
}
