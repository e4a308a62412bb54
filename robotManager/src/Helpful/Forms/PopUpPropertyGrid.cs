/*
 * Opens a form filled by a PropertyGrid over the given object. An IList is wrapped in ListRow, so
 * the grid shows one multiline text property instead of the list's items. ListRow's getter joins
 * the items' text, one per line, and its setter rebuilds the caller's list in place from the
 * edited lines, converting each line to the list's item type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace robotManager.Helpful.Forms
{
    /// <summary>
    /// A window with a property grid over an object. A list is shown as one row of text, an item
    /// a line, that edits the list itself.
    /// </summary>
    public class PopUpPropertyGrid : Form
    {
        public PopUpPropertyGrid(object selectedObject, string title, bool toolbarVisible, bool helpVisible)
        {
            Text = title;
            ClientSize = new Size(400, 300);
            // Because ListRow holds the list itself, edits in the grid change the caller's list
            // object.
            Controls.Add(new PropertyGrid
            {
                Dock = DockStyle.Fill,
                ToolbarVisible = toolbarVisible,
                HelpVisible = helpVisible,
                SelectedObject = selectedObject is IList ? new ListRow((IList) selectedObject) : selectedObject
            });
        }

        public class ListRow
        {
            private readonly IList _list;

            public ListRow(IList list)
            {
                _list = list;
            }

            /// <summary>
            /// The multiline string editor gives a text box in which each line stands for one item.
            /// </summary>
            [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
            public string List
            {
                get { return string.Join(Environment.NewLine, _list.Cast<object>()); }
                set
                {
                    // For a generic list the first type argument is the item type, so List<int>
                    // gives int; a non-generic list takes strings.
                    Type itemType = _list.GetType().IsGenericType ? _list.GetType().GetGenericArguments()[0] : typeof(string);
                    // The list is emptied before the lines are added back; blank lines are
                    // dropped, so "1\r\n\r\n2" gives two items, each trimmed.
                    _list.Clear();
                    foreach (string line in (value ?? "").Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        _list.Add(Convert.ChangeType(line.Trim(), itemType));
                }
            }
        }
    }
}
