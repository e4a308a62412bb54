/*
 * Shows a window that lists stored keys, lets the user add, delete and pick one, and hands the
 * picked key back through GetSelectedKey after the window closes. Keys are kept one per line in a
 * file under the startup folder; each is encrypted on save and decrypted on load. A second file
 * keeps one timestamp line per list position. That line is written on login and removed together
 * with its key, so list index and line number must stay in step. Window_Initialized fills the
 * list, Window_Loaded may log in at once when a command-line switch is present, and the selection
 * handler shows each key's stored date on the login button.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using robotManager.Helpful;


namespace KeyManager
{
    /// <summary>
    /// Logique d'interaction pour Login.xaml<br />
    /// <br />
    /// Logique d'interaction pour Login.xaml
    /// </summary>
    internal partial class KeyListWindow : Window
    {
        /// <summary>
        /// Stays empty unless ButtonLogin_Click runs, so a caller reading GetSelectedKey after the
        /// window is dismissed any other way gets an empty string.
        /// </summary>
        private string _selectedKey = "";

        public KeyListWindow()
        {
            // The bootstrap call runs before InitializeComponent because loading the XAML raises
            // Initialized, so Window_Initialized runs inside InitializeComponent.
            InitializeEnvironment();
            InitializeComponent();
            try
            {
                // If translation fails, the title set in the XAML is kept.
                Title = (string)TranslateText(global::Resources.StringTable.wOUjwZRofS(0));
            }
            catch
            {
            }
        }

        public string GetSelectedKey()
        {
            return _selectedKey;
        }

        private void ListBoxListKey_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A cleared selection empties the text box but leaves the login button text as it was.
            if (string.IsNullOrWhiteSpace((string)GetSelectedItem(listBoxListKey)))
            {
                textBoxCurrentKey.Text = "";
                return;
            }

            SetTextBoxText(textBoxCurrentKey, (string)GetSelectedItem(listBoxListKey));

            // The button text is the translated login label, two fixed pieces around a translated
            // word, and then the stored date for the selected position.
            string[] content = new string[5];
            content[0] = robotManager.Translate.Get(global::Resources.StringTable.wOUjwZRofS(50));
            content[1] = global::Resources.StringTable.wOUjwZRofS(64);
            content[2] = (string)TranslateText(global::Resources.StringTable.wOUjwZRofS(74));
            content[3] = global::Resources.StringTable.wOUjwZRofS(98);
            content[4] = GetLoginDate(listBoxListKey.SelectedIndex);
            SetButtonContent(buttonLogin, string.Concat(content));
        }

        /// <summary>
        /// Line i of the date file belongs to list item i. A missing file or unusable index gives
        /// the fixed fallback text. The file is read outside the try, so a read error reaches the
        /// selection handler.
        /// </summary>
        private string GetLoginDate(int index)
        {
            if (!robotManager.Helpful.Others.ExistFile(string.Concat((string)GetStartupPath(), global::Resources.StringTable.wOUjwZRofS(106))))
            {
                return global::Resources.StringTable.wOUjwZRofS(148);
            }

            string[] lines = System.IO.File.ReadAllLines(string.Concat((string)GetStartupPath(), global::Resources.StringTable.wOUjwZRofS(106)), (System.Text.Encoding)GetDefaultEncoding());
            try
            {
                // With three lines and index 3, the check passes and the indexer throws; the catch
                // then leads to the fallback below.
                if (lines.Length >= index)
                {
                    return lines[index];
                }
            }
            catch
            {
            }

            return global::Resources.StringTable.wOUjwZRofS(148);
        }

        /// <summary>
        /// The date is only written when the text box matches the selected item, so a typed key
        /// that was never added cannot stamp the position of another key.
        /// </summary>
        private void SaveLoginDate(int index)
        {
            try
			{
				if (index < 0
					|| string.IsNullOrWhiteSpace(textBoxCurrentKey.Text)
					|| (string)listBoxListKey.SelectedItem != textBoxCurrentKey.Text)
				{
					return;
				}

				if (!robotManager.Helpful.Others.ExistFile(System.Windows.Forms.Application.StartupPath + global::Resources.StringTable.wOUjwZRofS(106)))
				{
					robotManager.Helpful.Others.WriteFile(System.Windows.Forms.Application.StartupPath + global::Resources.StringTable.wOUjwZRofS(106), "");
				}

				var key_lines = File.ReadAllLines(System.Windows.Forms.Application.StartupPath + global::Resources.StringTable.wOUjwZRofS(106),
					Encoding.Default).ToList();

				try
				{
					// Pads with blank lines until the index exists. For example, a one-line file
					// and index 3 get three blanks added, giving four lines, with the date at the
					// last one.
					if (key_lines.Count - 1 < index)
					{
						while (key_lines.Count - 1 < index)
							key_lines.Add("");
					}
				}
				catch
				{
				}

				// The timestamp uses the current local time in a format taken from the string
				// table.
				key_lines[index] = System.DateTime.Now.ToString(global::Resources.StringTable.wOUjwZRofS(162));

				robotManager.Helpful.Others.WriteFile(System.Windows.Forms.Application.StartupPath + global::Resources.StringTable.wOUjwZRofS(106),
						robotManager.Helpful.Others.ArrayToTextByLine(key_lines.ToArray()));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Removes the line rather than blanking it, so later dates shift up exactly as later list
		/// items do when the key is removed.
		/// </summary>
		private void RemoveLoginDate(int index)
		{
			try
			{
				if (index < 0
					|| string.IsNullOrWhiteSpace(textBoxCurrentKey.Text)
					|| (string)listBoxListKey.SelectedItem != textBoxCurrentKey.Text)
				{
					return;
				}

				if (!FileExists(System.Windows.Forms.Application.StartupPath + global::Resources.StringTable.wOUjwZRofS(106)))
				{
					robotManager.Helpful.Others.WriteFile(System.Windows.Forms.Application.StartupPath + global::Resources.StringTable.wOUjwZRofS(106), "");
				}

				var key_lines = File.ReadAllLines(System.Windows.Forms.Application.StartupPath + global::Resources.StringTable.wOUjwZRofS(106),
					Encoding.Default).ToList();


				try
				{
					// An index past the end of the file means no date was ever stored for that
					// key, so the file is left untouched.
					if (key_lines.Count - 1 < index)
					{
						return;
					}
				}
				catch
				{
				}
				key_lines.RemoveAt(index);

				robotManager.Helpful.Others.WriteFile(System.Windows.Forms.Application.StartupPath + global::Resources.StringTable.wOUjwZRofS(106),
						robotManager.Helpful.Others.ArrayToTextByLine(key_lines.ToArray()));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Ignores blank text and a trimmed key that already exists in the list; the comparison is
		/// exact and case-sensitive. The new key is appended, selected and saved along with the
		/// whole list.
		/// </summary>
		private void ButtonAddKey_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			if (IsNullOrBlank(GetTextBoxText(textBoxCurrentKey)))
			{
				return;
			}

			foreach (object item in listBoxListKey.Items)
			{
				if ((string)item == ((string)GetTextBoxText(textBoxCurrentKey)).Trim())
				{
					return;
				}
			}

			((System.Windows.Controls.ItemCollection)GetItems(listBoxListKey)).Add(textBoxCurrentKey.Text.Trim());
			// Selecting the new last item raises SelectionChanged, which refreshes the login
			// button for it.
			SetSelectedIndex(listBoxListKey, GetCount(listBoxListKey.Items) - 1);
			SaveKeys();
		}

		/// <summary>
		/// Unlike adding, this compares the untrimmed text box text, so surrounding spaces stop a
		/// match. Only the first matching item is removed.
		/// </summary>
		private void ButtonDellKey_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			if (string.IsNullOrWhiteSpace((string)GetTextBoxText(textBoxCurrentKey)))
			{
				return;
			}

			foreach (object item in (System.Collections.IEnumerable)GetItems(listBoxListKey))
			{
				if ((string)item != textBoxCurrentKey.Text)
				{
					continue;
				}

				// This must run before the item is removed. RemoveLoginDate needs the current
				// SelectedIndex, and it needs the selected item to still equal the text box text,
				// so a typed key is selected first.
				SetSelectedIndex(listBoxListKey, listBoxListKey.Items.IndexOf(item));
				RemoveLoginDate(listBoxListKey.SelectedIndex);
				listBoxListKey.Items.Remove(item);
				SaveKeys();
				// Returning at once matters, because the loop would otherwise keep enumerating
				// Items after one was removed, which the collection does not allow.
				return;
			}
		}

		/// <summary>
		/// Also called with null arguments from Window_Loaded, which is fine since neither argument
		/// is used. The key handed back is the trimmed text box text even when it is not in the
		/// list.
		/// </summary>
		private void ButtonLogin_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			SaveLoginDate(GetSelectedIndex(listBoxListKey));
			_selectedKey = textBoxCurrentKey.Text.Trim();
			Close();
		}

		/// <summary>
		/// An empty list deletes the key file. Otherwise the file is rewritten in full in list
		/// order, so the date file indices still line up. Nothing here catches exceptions, so they
		/// reach the calling click handler.
		/// </summary>
		private void SaveKeys()
		{
			if (GetCount(GetItems(listBoxListKey)) <= 0)
			{
				string keysPath = string.Concat(System.Windows.Forms.Application.StartupPath, global::Resources.StringTable.wOUjwZRofS(192));
				if (System.IO.File.Exists(keysPath))
				{
					System.IO.File.Delete(keysPath);
				}
				return;
			}

			// The folder is created first because the writer needs it. The writer replaces any
			// existing file instead of appending.
			CreateDirectory(CombinePath(GetStartupPath(), global::Resources.StringTable.wOUjwZRofS(168)));
			System.IO.StreamWriter writer = new System.IO.StreamWriter((string)CombinePath(System.Windows.Forms.Application.StartupPath, global::Resources.StringTable.wOUjwZRofS(192)));
			foreach (object item in listBoxListKey.Items)
			{
				WriteLine2(writer, robotManager.Helpful.Others.StringToEncryptString((string)item));
			}
			CloseWriter(writer);
		}

		/// <summary>
		/// Runs during InitializeComponent. It sets tooltips and the button label, makes sure the
		/// data folder exists, then loads the saved keys.
		/// </summary>
		private void Window_Initialized(object sender, System.EventArgs e)
		{
			buttonAddKey.ToolTip = ConcatThree(robotManager.Translate.Get(global::Resources.StringTable.wOUjwZRofS(228)), global::Resources.StringTable.wOUjwZRofS(238), TranslateText(global::Resources.StringTable.wOUjwZRofS(244)));
			SetToolTip(buttonDellKey, string.Concat(robotManager.Translate.Get(global::Resources.StringTable.wOUjwZRofS(270)), global::Resources.StringTable.wOUjwZRofS(238), (string)TranslateText(global::Resources.StringTable.wOUjwZRofS(244))));
			SetToolTip(textBoxCurrentKey, robotManager.Translate.Get(global::Resources.StringTable.wOUjwZRofS(244)));
			buttonLogin.ToolTip = TranslateText(global::Resources.StringTable.wOUjwZRofS(50));
			buttonLogin.Content = (object)robotManager.Translate.Get(global::Resources.StringTable.wOUjwZRofS(50));
			System.IO.Directory.CreateDirectory((string)CombinePath(System.Windows.Forms.Application.StartupPath, global::Resources.StringTable.wOUjwZRofS(168)));

			if (robotManager.Helpful.Others.ExistFile((string)CombinePath(System.Windows.Forms.Application.StartupPath, global::Resources.StringTable.wOUjwZRofS(192))))
			{
				string[] lines = System.IO.File.ReadAllLines(string.Concat((string)GetStartupPath(), global::Resources.StringTable.wOUjwZRofS(192)), System.Text.Encoding.Default);
				try
				{
					foreach (string line in lines)
					{
						// Lines that decrypt to blank are skipped, so a later key's list index can
						// be lower than its line number in the key file.
						string key = robotManager.Helpful.Others.EncryptStringToString(line);
						if (!string.IsNullOrWhiteSpace(key))
						{
							listBoxListKey.Items.Add(key);
						}
					}

					// The first key is selected and shown, so the window opens ready to log in
					// with it.
					if (((System.Windows.Data.CollectionView)GetItems(listBoxListKey)).Count > 0)
					{
						SetSelectedIndex(listBoxListKey, 0);
						textBoxCurrentKey.Text = (string)listBoxListKey.SelectedItem;
					}
				}
				catch
				{
				}
			}

			// With no keys loaded, the text box gets a default text from the string table.
			if (IsNullOrBlank(GetTextBoxText(textBoxCurrentKey)))
			{
				textBoxCurrentKey.Text = global::Resources.StringTable.wOUjwZRofS(280);
			}
		}

		/// <summary>
		/// Auto-login only happens when at least one key is listed. All command-line arguments,
		/// including the program path, are joined after a string is stripped from each. The result
		/// is then searched for a switch string.
		/// </summary>
		private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
		{
			if (((System.Windows.Data.CollectionView)GetItems(listBoxListKey)).Count <= 0)
			{
				return;
			}

			string[] args = System.Environment.GetCommandLineArgs();
			string commandLine = args.Aggregate("", (current, arg) => string.Concat(current, (string)ReplaceText(arg, global::Resources.StringTable.wOUjwZRofS(238), "")));
			if (ContainsText(commandLine, global::Resources.StringTable.wOUjwZRofS(294)))
			{
				// Logs in with the key loaded during Initialized and closes the window straight
				// away.
				ButtonLogin_Click(null, null);
			}
		}

		internal static void InitializeEnvironment()
		{
			AppInitializer.BootstrapHelper.GqS8jINzUrKM6();
		}

		/// <summary>
		/// This and the helpers below only cast their object arguments to the concrete type and
		/// forward to a single call, so an argument of the wrong type throws InvalidCastException.
		/// </summary>
		internal static object TranslateText(object text)
		{
			return robotManager.Translate.Get((string)text);
		}

		internal static object GetSelectedItem(object selector)
		{
			return ((System.Windows.Controls.Primitives.Selector)selector).SelectedItem;
		}

		internal static void SetTextBoxText(object textBox, object text)
		{
			((System.Windows.Controls.TextBox)textBox).Text = (string)text;
		}

		internal static void SetButtonContent(object control, object content)
		{
			((System.Windows.Controls.ContentControl)control).Content = content;
		}

		internal static object GetStartupPath()
		{
			return System.Windows.Forms.Application.StartupPath;
		}

		internal static object GetDefaultEncoding()
		{
			return System.Text.Encoding.Default;
		}

		internal static void WriteTextFile(object path, object content)
		{
			robotManager.Helpful.Others.WriteFile((string)path, (string)content);
		}

		/// <summary>
		/// Plain concatenation with no separator added, so the result is the same path the other
		/// methods build with string.Concat on StartupPath.
		/// </summary>
		internal static object CombinePath(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static bool FileExists(object path)
		{
			return robotManager.Helpful.Others.ExistFile((string)path);
		}

		internal static void RemoveListItemAt(object list, int index)
		{
			((System.Collections.Generic.List<string>)list).RemoveAt(index);
		}

		internal static object ToStringArray(object list)
		{
			return ((System.Collections.Generic.List<string>)list).ToArray();
		}

		internal static object JoinLines(object lines)
		{
			return robotManager.Helpful.Others.ArrayToTextByLine((string[])lines);
		}

		internal static object GetTextBoxText(object textBox)
		{
			return ((System.Windows.Controls.TextBox)textBox).Text;
		}

		internal static bool IsNullOrBlank(object text)
		{
			return string.IsNullOrWhiteSpace((string)text);
		}

		internal static object GetEnumerator2(object enumerable)
		{
			return ((System.Collections.IEnumerable)enumerable).GetEnumerator();
		}

		internal static object GetCurrent(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).Current;
		}

		internal static object GetItems(object itemsControl)
		{
			return ((System.Windows.Controls.ItemsControl)itemsControl).Items;
		}

		/// <summary>
		/// Works on a ListBox's Items because ItemCollection derives from CollectionView.
		/// </summary>
		internal static int GetCount(object collectionView)
		{
			return ((System.Windows.Data.CollectionView)collectionView).Count;
		}

		internal static void SetSelectedIndex(object selector, int index)
		{
			((System.Windows.Controls.Primitives.Selector)selector).SelectedIndex = index;
		}

		internal static bool MoveNext2(object enumerator)
		{
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}

		internal static int GetSelectedIndex(object selector)
		{
			return ((System.Windows.Controls.Primitives.Selector)selector).SelectedIndex;
		}

		internal static object CreateDirectory(object path)
		{
			return System.IO.Directory.CreateDirectory((string)path);
		}

		internal static void WriteLine2(object writer, object line)
		{
			((System.IO.TextWriter)writer).WriteLine((string)line);
		}

		internal static void DisposeObject(object disposable)
		{
			((System.IDisposable)disposable).Dispose();
		}

		internal static void CloseWriter(object writer)
		{
			((System.IO.TextWriter)writer).Close();
		}

		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static void SetToolTip(object element, object toolTip)
		{
			((System.Windows.FrameworkElement)element).ToolTip = toolTip;
		}

		internal static bool ContainsText(object text, object value)
		{
			// The match is ordinal and case-sensitive.
			return ((string)text).Contains((string)value);
		}

		internal static void AddLoadedHandler(object element, object handler)
		{
			((System.Windows.FrameworkElement)element).Loaded += (System.Windows.RoutedEventHandler)handler;
		}

		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}
    }
}
