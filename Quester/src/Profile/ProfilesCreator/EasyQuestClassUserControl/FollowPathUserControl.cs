/*
 * Records and edits a path of positions for a follow-path quest step held in the object passed to
 * the constructor. A timer, created enabled, ticks every 500 ms; while recording is switched on by
 * the record button, each tick appends the player's position once it is far enough from the last
 * recorded one. The list box is bound to the path list itself, and edits to it or to the four
 * checkboxes go straight into that object.
 */
using System;
using System.Windows.Forms;
using Quester.Bot;
using robotManager.Helpful;
using wManager.Wow.ObjectManager;

namespace Quester.Profile.ProfilesCreator.EasyQuestClassUserControl
{
    public partial class FollowPathUserControl : UserControl
    {
        private readonly FollowPathEasyQuestClass _followPathEasyQuestClass;
        private bool _isRecording;
        /// <summary>
        /// Zero means no point has been recorded this session, so the first tick measures from the
        /// origin.
        /// </summary>
        private Vector3 _lastPositionRecording = Vector3.Zero;

        public FollowPathUserControl(ref FollowPathEasyQuestClass followEasyQuestClass)
        {
            InitializeComponent();

            _followPathEasyQuestClass = followEasyQuestClass;

            updateGuiWithCurrentFollowPath();

            _isCompleteWhenAtLastPathCheckedbox.Checked = _followPathEasyQuestClass.IsCompleteWhenAtLastPath;
            _forceToStartFirstPosCheckBox.Checked = _followPathEasyQuestClass.ForceToStartFirstPosition;
            _isHotSpotsCheckbox.Checked = _followPathEasyQuestClass.IsHotSpots;
            _isLoopCheckbox.Checked = _followPathEasyQuestClass.IsLoop;
        }

        private void updateGuiWithCurrentFollowPath()
        {
            // Clearing DataSource first makes the list box reread the list; assigning the same
            // list again would not show added or removed points.
            _pathListBox.DataSource = null;
            _pathListBox.DataSource = _followPathEasyQuestClass.Path;
        }

        private void followPathRecordClick(object sender, EventArgs e)
        {
            // The click and timer handlers both hold this lock while they touch _isRecording and
            // _lastPositionRecording.
            lock (_recordButton)
            {
                _isRecording = !_isRecording;
                if (_isRecording)
                {
                    _recordButton.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    // Resetting here makes the next session's first point measured from the origin
                    // again rather than from where the last session stopped.
                    _lastPositionRecording = Vector3.Zero;
                    _recordButton.ForeColor = _removeButton.ForeColor;
                }
            }
        }

        private void RemoveFollowPathPosClick(object sender, EventArgs e)
        {
            int index = _pathListBox.SelectedIndex;

            // SelectedIndex is -1 when nothing is selected, so this skips the removal then.
            if (index >= 0 && index <= _followPathEasyQuestClass.Path.Count - 1)
            {
                _followPathEasyQuestClass.Path.RemoveAt(index);
                updateGuiWithCurrentFollowPath();
            }
        }

        private void tryToAddPositionToFollowPath(object sender, EventArgs e)
        {
            lock (_recordButton)
            {
                if (_isRecording && ObjectManager.Me.IsValid)
                {
                    Vector3 currentPosition = ObjectManager.Me.Position;
                    // Example: with a minimum of 3.5 and the last point at (10,0,0), a player at
                    // (12,0,0) is 2 away and is skipped, while (14,0,0) is 4 away and is added.
                    if (_lastPositionRecording.DistanceTo(currentPosition) >= (double)_pathMinDistance.Value)
                    {
                        _followPathEasyQuestClass.Path.Add(currentPosition);

                        updateGuiWithCurrentFollowPath();
                        // Selects the newest point so it stays in view as the list grows.
                        _pathListBox.SelectedIndex = _followPathEasyQuestClass.Path.Count - 1;
                        _lastPositionRecording = currentPosition;
                    }
                }
            }
        }

        private void IsCompleteWhenAtLastPathCheckedChanged(object sender, EventArgs e)
        {
            _followPathEasyQuestClass.IsCompleteWhenAtLastPath = _isCompleteWhenAtLastPathCheckedbox.Checked;
        }

        private void forceToStartFirstPosCheckboxCheckedChanged(object sender, EventArgs e)
        {
            _followPathEasyQuestClass.ForceToStartFirstPosition = _forceToStartFirstPosCheckBox.Checked;
        }

        private void IsHotSpotsCheckboxCheckedChanged(object sender, EventArgs e)
        {
            _followPathEasyQuestClass.IsHotSpots = _isHotSpotsCheckbox.Checked;
        }

        private void IsLoopCheckboxCheckedChanged(object sender, EventArgs e)
        {
            _followPathEasyQuestClass.IsLoop = _isLoopCheckbox.Checked;
        }
    }
}
