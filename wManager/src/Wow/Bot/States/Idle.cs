using System.Threading;
using robotManager.FiniteStateMachine;

namespace wManager.Wow.Bot.States
{
    /// <summary>
    /// Nothing else to do: waits a moment.
    /// </summary>
    public class Idle : State
    {
        public override string DisplayName => "Idle";

        public override bool NeedToRun => true;

        public override void Run()
        {
            Thread.Sleep(100);
        }
    }
}
