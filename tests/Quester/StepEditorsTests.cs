using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Quester.Profile;
using Quester.Profile.ProfilesCreator.EasyQuestClassUserControl;
using robotManager.Helpful;
using wManager.Wow.Enums;
using wManager.Wow.Helpers;
using wManager.Wow.ObjectManager;
using Xunit;

namespace Bot.Tests.Quester
{
    public class StepEditorsTests
    {
        private static void Call(object control, string handler)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { control, EventArgs.Empty });
        }

        [Fact]
        public void ThePathRecorderRecordsThePlayersMovesWhileRecording()
        {
            GameWorld.Start("<Me Name='Walker' X='100' Y='100' Z='12' />".Replace('\'', '"'));
            var step = new FollowPathEasyQuestClass();
            using (var editor = new FollowPathUserControl(ref step))
            {
                Call(editor, "tryToAddPositionToFollowPath");
                Assert.Empty(step.Path);

                Call(editor, "followPathRecordClick");
                Call(editor, "tryToAddPositionToFollowPath");
                ClickToMove.CGPlayer_C__ClickToMove(130, 100, 12, 0, ClickToMoveType.Move, 0.5f);
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    Thread.Sleep(100);
                    Call(editor, "tryToAddPositionToFollowPath");
                    return ObjectManager.Me.Position.X > 129.9f;
                }, 5000));
                Call(editor, "tryToAddPositionToFollowPath");
                Call(editor, "followPathRecordClick");
                ClickToMove.CGPlayer_C__ClickToMove(130, 120, 12, 0, ClickToMoveType.Move, 0.5f);
                Assert.True(SpinWait.SpinUntil(() => ObjectManager.Me.Position.Y > 119.9f, 5000));
                Call(editor, "tryToAddPositionToFollowPath");
            }

            Assert.Equal(new Vector3(100, 100, 12), step.Path.First());
            Assert.True(step.Path.Last().DistanceTo(new Vector3(130, 100, 12)) < 3.5f);
            Assert.True(step.Path.Count >= 4);
            for (int i = 1; i < step.Path.Count; i++)
                Assert.True(step.Path[i].DistanceTo(step.Path[i - 1]) >= 3.5f);
        }
    }
}
