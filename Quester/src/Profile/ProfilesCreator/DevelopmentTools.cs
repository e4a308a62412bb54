using System;
using System.Drawing;
using System.Windows.Forms;
using robotManager.Helpful;
using wManager.Wow.Helpers;

namespace Quester.Profile.ProfilesCreator
{
    /// <summary>
    /// Tries out the code a profile step runs: C# or VB compiled as a profile's code is, or Lua run
    /// in the game (its returned value is shown); compile errors are shown below the code.
    /// </summary>
    public class DevelopmentTools : Form
    {
        private readonly TextBox CodeBox = new TextBox {Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Both, AcceptsTab = true};
        private readonly TextBox ResultBox = new TextBox {Dock = DockStyle.Bottom, Height = 120, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both};
        private readonly ComboBox CodeTypeBox = new ComboBox {DropDownStyle = ComboBoxStyle.DropDownList, Width = 120};

        public DevelopmentTools()
        {
            Text = "Development tools";
            ClientSize = new Size(600, 420);
            foreach (RunCode.CodeType codeType in Enum.GetValues(typeof(RunCode.CodeType)))
                CodeTypeBox.Items.Add(codeType);
            CodeTypeBox.SelectedIndex = 0;
            var runButton = new Button {Text = "Run"};
            runButton.Click += (s, e) => ResultBox.Text = Run((RunCode.CodeType) CodeTypeBox.SelectedItem, CodeBox.Text);
            var top = new FlowLayoutPanel {Dock = DockStyle.Top, Height = 32};
            top.Controls.Add(CodeTypeBox);
            top.Controls.Add(runButton);
            Controls.Add(CodeBox);
            Controls.Add(ResultBox);
            Controls.Add(top);
        }

        /// <summary>
        /// Runs the code: what Lua returns, or the compile errors of C# or VB ("" when it ran).
        /// </summary>
        public static string Run(RunCode.CodeType codeType, string code)
        {
            if (codeType == RunCode.CodeType.Lua)
                return Lua.LuaDoString<string>(code);
            string errors;
            RunCodeExtension.RunScript(codeType, code, "", out errors);
            return errors;
        }
    }
}
