/*
 * Lets the user edit a follow-NPC quest step held in the object passed to the constructor. The
 * constructor copies its start position, NPC entry, follow distance and assist flag into the
 * controls, and each control event writes its value back into that same object. The two numeric
 * boxes are refreshed through helpers that unhook their ValueChanged handler while setting Value,
 * so a refresh never loops back into a write. The Find buttons read the game object manager and do
 * nothing when the target or player is not valid.
 */
using System;
using System.Windows.Forms;
using Quester.Bot;
using wManager.Wow.ObjectManager;

namespace Quester.Profile.ProfilesCreator.EasyQuestClassUserControl
{
    public partial class FollowNpcUserControl : UserControl
    {
        private readonly FollowNpcEasyQuestClass _followNpcEasyQuestClass;

        public FollowNpcUserControl(ref FollowNpcEasyQuestClass followNpcEasyQuestClass)
        {
            // Must run first, since it creates the controls that the later lines fill.
            InitializeComponent();

            _followNpcEasyQuestClass = followNpcEasyQuestClass;

            updateGuiWithCurrentFollowNpcLocation();
            updateGuiWithCurrentFollowNpcEntry();
            updateGuiWithCurrentFollowNpcEntry();
            updateGuiWithCurrentFollowNpcDistance();
            _followAssistCheckBox.Checked = _followNpcEasyQuestClass.Assist;
        }

        private void updateGuiWithCurrentFollowNpcLocation()
        {
            _followDownCoordinatesTextBox.Text = _followNpcEasyQuestClass.StartPosition.ToString();
        }

        private void updateGuiWithCurrentFollowNpcEntry()
        {
            _followNpcEntry.ValueChanged -= UpDownFollownpcChanged;
            // NumericUpDown throws if the value lies outside its range, here 0 to int.MaxValue, so
            // a negative stored entry fails at this line.
            _followNpcEntry.Value = _followNpcEasyQuestClass.NpcEntry;
            _followNpcEntry.ValueChanged += UpDownFollownpcChanged;
        }

        private void updateGuiWithCurrentFollowNpcDistance()
        {
            _followDistance.ValueChanged -= FollowDistanceValueChanged;
            // The range is 0.5 to 1000 with one decimal place; a stored distance outside it makes
            // this assignment throw.
            _followDistance.Value = (decimal)_followNpcEasyQuestClass.FollowDistance;
            _followDistance.ValueChanged += FollowDistanceValueChanged;
        }

        private void FollowFindNpcClick(object sender, EventArgs e)
        {
            if (ObjectManager.Target.IsValid)
            {
                // Takes the current target's position as the start position and shows it in the
                // read-only coordinates box.
                _followNpcEasyQuestClass.StartPosition = ObjectManager.Target.Position;
                updateGuiWithCurrentFollowNpcLocation();
            }
        }

        private void FollowFindPlayerClick(object sender, EventArgs e)
        {
            if (ObjectManager.Me.IsValid)
            {
                _followNpcEasyQuestClass.StartPosition = ObjectManager.Me.Position;
                updateGuiWithCurrentFollowNpcLocation();
            }
        }
        
        private void FollowFindNpcEntryClick(object sender, EventArgs e)
        {
            if (ObjectManager.Target.IsValid)
            {
                _followNpcEasyQuestClass.NpcEntry = ObjectManager.Target.Entry;
                updateGuiWithCurrentFollowNpcEntry();
            }
        }

        private void UpDownFollownpcChanged(object sender, EventArgs e)
        {
            // The control has no decimal places and goes no higher than int.MaxValue, so the cast
            // to int keeps whole ids unchanged.
            _followNpcEasyQuestClass.NpcEntry = (int)(_followNpcEntry.Value);
            updateGuiWithCurrentFollowNpcEntry();
        }

        private void FollowAssistCheckedChanged(object sender, EventArgs e)
        {
            _followNpcEasyQuestClass.Assist = _followAssistCheckBox.Checked;
        }

        private void FollowDistanceValueChanged(object sender, EventArgs e)
        {
            _followNpcEasyQuestClass.FollowDistance = (float)_followDistance.Value;
            updateGuiWithCurrentFollowNpcDistance();
        }
    }
}
