/*
 * Checks the state machine engine. With two states that both need to run, it picks only the
 * higher-priority one, falls back to the lower one when the higher stops needing to run, stops
 * ticking after StopEngine, and keeps running when a state's Run throws. CountState logs under a
 * lock and counts with Interlocked, because Run is called on the engine's thread while the test
 * reads from its own.
 */
using System.Collections.Generic;
using System.Threading;
using robotManager.FiniteStateMachine;
using Xunit;

namespace Bot.Tests.robotManager
{
    public class EngineTests
    {
        private class CountState : State
        {
            /// <summary>
            /// volatile, so the engine thread sees the test's change to Need rather than a stale
            /// cached value.
            /// </summary>
            public volatile bool Need;
            public int Runs;
            public readonly List<string> Log;
            public CountState(List<string> log) { Log = log; }
            public override bool NeedToRun => Need;
            public override void Run()
            {
                lock (Log) Log.Add(DisplayName + Priority);
                Interlocked.Increment(ref Runs);
            }
        }

        [Fact]
        public void RunsTheHighestPriorityStateThatNeedsToRunUntilStopped()
        {
            var log = new List<string>();
            var low = new CountState(log) { Priority = 1, Need = true };
            var high = new CountState(log) { Priority = 10, Need = true };
            var engine = new Engine(false);
            engine.AddState(low);
            engine.AddState(high);
            // States is sorted before the engine starts. The test then expects priority 10 to win
            // over 1 on every tick, with low.Runs still 0.
            engine.States.Sort();
            engine.StartEngine(50, "test", false);
            SpinWait.SpinUntil(() => high.Runs >= 3, 5000);
            Assert.Equal(0, low.Runs);

            high.Need = false;
            SpinWait.SpinUntil(() => low.Runs >= 2, 5000);
            Assert.True(low.Runs >= 2);

            engine.StopEngine();
            Assert.False(engine.Running);
            // A run count that holds still for 100 ms shows that no tick happened after StopEngine
            // returned.
            int runs = low.Runs;
            Thread.Sleep(100);
            Assert.Equal(runs, low.Runs);
        }

        [Fact]
        public void AStateThatThrowsDoesNotStopTheEngine()
        {
            var log = new List<string>();
            var thrower = new ThrowState { Priority = 5 };
            var engine = new Engine(false);
            engine.AddState(thrower);
            engine.StartEngine(50, "test", false);
            SpinWait.SpinUntil(() => thrower.Runs >= 2, 5000);
            Assert.True(engine.Running);
            engine.StopEngine();
        }

        private class ThrowState : State
        {
            public int Runs;
            public override bool NeedToRun => true;
            public override void Run()
            {
                Interlocked.Increment(ref Runs);
                throw new System.InvalidOperationException("fails");
            }
        }
    }
}
