/*
 * Shows a window that lists downloadable entries and filters them by category and by free-text
 * words. The static helpers create the window, optionally on a new STA thread, and show it either
 * modally or modelessly. When the window loads, it fetches the list through DownloadList and fills
 * the category combo box with fixed and fetched categories. It then applies any preset category
 * and search and calls UpdateItems. Later edits to the combo box or the search box run that filter
 * again, and the row buttons open a web page chosen by the entry's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;

namespace robotManager.Helpful.Forms
{
    public partial class DownloadContents : Window
    {
        private DownloadList _downloadList;
        private readonly string _category;
        private readonly string _search;

        #region Static

        /// <summary>
        /// WPF windows need a single-threaded apartment, so the thread is set to STA before it
        /// starts; both strings travel as one array that ShowWindowParam unpacks.
        /// </summary>
        public static void ShowWindowNewThread(string category = "", string search = "")
        {
            Thread t = new Thread(ShowWindowParam)
            {
                Name = nManagerSetting.GetLogicalCpuCount().ToString()
            };
            t.SetApartmentState(ApartmentState.STA);

            t.Start(new[] {category, search});
        }

        private static void ShowWindowParam(object obj)
        {
            try
            {
                string[] args = obj as string[];
                // Any argument other than a two-element string array is ignored, so no window
                // opens.
                if (args != null && args.Length == 2)
                {
                    ShowWindow(args[0], args[1]);
                }
            }
            catch (Exception exception)
            {
                Logging.WriteError("ShowWindowParameters " + exception);
            }
        }

        public static void ShowWindow(string category = "", string search = "", bool showDialog = true)
        {
            try
            {
                DownloadContents downloadContents = new DownloadContents(category, search);
                // ShowDialog blocks the calling thread until the window closes, while Show returns
                // at once.
                if (showDialog)
                {
                    downloadContents.ShowDialog();
                }
                else
                {
                    downloadContents.Show();
                }
            }
            catch (Exception exception)
            {
                Logging.WriteError("DownloadContents > ShowWindow(): " + exception);
            }
        }

        #endregion

        /// <summary>
        /// Until the Loaded handler creates _downloadList, the getter returns a new empty list and
        /// the setter does nothing.
        /// </summary>
        public List<DownloadEntry> Downloads
        {
            get
            {
                if (_downloadList != null)
                    return _downloadList.Downloads;
                return new List<DownloadEntry>();
            }
            set
            {
                if (_downloadList != null)
                    _downloadList.Downloads = value;
            }
        }

        public DownloadContents(string category = "", string search = "")
        {
            _category = category;
            _search = search;
            InitializeComponent();
        }

        /// <summary>
        /// Example: category "Com" with search "fast  heal" keeps entries whose category starts
        /// with "com", ignoring case, and whose joined name, category and description contain both
        /// "fast" and "heal".
        /// </summary>
        public void UpdateItems()
        {
            List<DownloadEntry> list = Downloads.ToList();

            string cat = CategoryComboBox.SelectedItem as string;
            // The empty combo item, or no selection at all, turns off category filtering.
            if (!string.IsNullOrWhiteSpace(cat))
            {
                list = list.Where(i => i.Category.ToLower().StartsWith(cat.ToLower())).ToList();
            }

            if (!string.IsNullOrWhiteSpace(_searchTextBox.Text))
            {
                string[] words = _searchTextBox.Text.ToLower().Split(new[] {' '}, StringSplitOptions.RemoveEmptyEntries);

                list = list.Where(i =>
                {
                    return words.All(s =>
                    {
                        return (i.Name + " " + i.Category + " " + i.Description).ToLower().Contains(s.Trim());
                    });
                }).ToList();
            }

            this.DataGridMain.ItemsSource = list;
            _downloadsCountLabel.Content = "Downloads: " + list.Count;
        }

        /// <summary>
        /// Runs once for each generated column, so the button column is moved to the end again each
        /// time a column is added.
        /// </summary>
        private void DataGridMain_OnAutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            if (e.Column.Header is string)
            {
                string headerText = e.Column.Header as string;
                if (headerText == "Id" || headerText == "Link" || headerText == "Image")
                    e.Column.Visibility = Visibility.Hidden;

                // Header text is rewritten by Others.ReplaceUpperCharBySpaceChar after the hidden
                // check, so the check sees the raw property name.
                e.Column.Header = Others.ReplaceUpperCharBySpaceChar(headerText);

                _dataGridButtonColumn.DisplayIndex = this.DataGridMain.Columns.Count - 1;
            }
        }

        private void Visit_OnClick(object sender, RoutedEventArgs e)
        {
            var entry = ((FrameworkElement) sender).DataContext as DownloadEntry;
            // A row whose data context is not a valid DownloadEntry does nothing.
            if (entry == null || !entry.IsValid())
                return;

            Others.OpenWebBrowserOrApplication(string.Format("https://downloads.example/plugin/{0}", entry.Id));
        }

        private void CategoryComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateItems();
        }

        private void _searchTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateItems();
        }

        public void DownloadContents_OnLoaded(object sender, RoutedEventArgs e)
        {
            // An empty url makes DownloadList use its built-in address, and the request runs here
            // on the UI thread.
            _downloadList = new DownloadList("");

            List<string> cats = new List<string>();
            // The empty entry lets the user clear the filter, and after sorting it comes first.
            cats.Add(string.Empty);
            cats.Add("Mounts");
            cats.Add("Logout");
            cats.Add("Profiles");
            cats.Add("Combat");
            cats.Add("Behavior");
            foreach (DownloadEntry entry in _downloadList.Downloads)
            {
                // Names are trimmed and compared case-sensitively, so the same category spelled
                // with different case is listed twice.
                if (!string.IsNullOrWhiteSpace(entry.Category) && !cats.Contains(entry.Category.Trim()))
                    cats.Add(entry.Category.Trim());
            }

            foreach (string s in cats.OrderBy(s => s))
            {
                this.CategoryComboBox.Items.Add(s);
            }

            // Setting these raises SelectionChanged or TextChanged, each of which calls
            // UpdateItems; the final call covers the case where neither is preset.
            if (!string.IsNullOrWhiteSpace(_category))
            {
                this.CategoryComboBox.SelectedValue = _category;
            }

            if (!string.IsNullOrWhiteSpace(_search))
            {
                _searchTextBox.Text = _search;
            }

            UpdateItems();
        }

        private void Download_OnClick(object sender, RoutedEventArgs e)
        {
            var entry = ((FrameworkElement) sender).DataContext as DownloadEntry;
            if (entry == null || !entry.IsValid())
                return;

            // Same page as Visit, with the "#download" anchor added.
            Others.OpenWebBrowserOrApplication(string.Format("https://downloads.example/plugin/{0}#download", entry.Id));
        }
    }
}
