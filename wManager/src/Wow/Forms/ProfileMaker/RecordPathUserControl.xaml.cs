using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using robotManager.Helpful;

namespace wManager.Wow.Forms.ProfileMaker
{
    /// <summary>
    /// The path of a profile: while "Record path" is on, the player's position is added each time
    /// the player stands 5 yards or more from the last point.
    /// </summary>
    public partial class RecordPathUserControl
    {
        private List<Vector3> _path = new List<Vector3>();
        private readonly DispatcherTimer _timer = new DispatcherTimer {Interval = TimeSpan.FromMilliseconds(500)};

        public RecordPathUserControl()
        {
            InitializeComponent();
            RecordCheckBox.Translate();
            AddPositionButton.Translate();
            ClearButton.Translate();
            Path = _path;
            _timer.Tick += (sender, e) =>
            {
                if (RecordCheckBox.IsChecked == true && (_path.Count == 0 || _path.Last().DistanceTo(ObjectManager.ObjectManager.Me.Position) >= 5))
                    AddPositionButton_Click(null, null);
            };
            _timer.Start();
        }

        public List<Vector3> Path
        {
            get { return _path; }
            set
            {
                _path = value ?? new List<Vector3>();
                PathListBox.ItemsSource = _path;
                PathListBox.Items.Refresh();
            }
        }

        public void Close()
        {
            _timer.Stop();
        }

        private void AddPositionButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ObjectManager.ObjectManager.Me.IsValid)
                {
                    _path.Add(ObjectManager.ObjectManager.Me.Position);
                    PathListBox.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                Logging.WriteError("RecordPathUserControl > AddPositionButton_Click(): " + ex, true);
            }
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            _path.Clear();
            PathListBox.Items.Refresh();
        }
    }
}
