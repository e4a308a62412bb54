/*
 * Runs a simple state machine: StartEngine stops any earlier loop, sets the shared volatile
 * _running flag and runs Loop either on the caller's thread or on a new background thread. Loop
 * calls Pulse, sleeps, and repeats while _running holds, logging each pulse's exception and
 * carrying on. Pulse copies States under a lock and runs the first state, in list order, whose
 * NeedToRun holds. RunState first runs that state's ready BeforeStates, then the state, then its
 * ready NextStates, each recursively. StopEngine clears the flag and waits up to five seconds for
 * the thread before aborting it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using robotManager.Helpful;

namespace robotManager.FiniteStateMachine
{
    /// <summary>
    /// Runs its states: at each pulse, the first state of States (sorted, highest priority first)
    /// whose NeedToRun holds, then the states it names as next.
    /// </summary>
    public class Engine
    {
        /// <summary>
        /// When true, RunState puts each state's DisplayName into Logging.Status as the state
        /// starts.
        /// </summary>
        private readonly bool _showStateInStatus;
        private Thread _thread;
        /// <summary>
        /// Volatile so that a StopEngine call on another thread is seen by Loop, Pulse and RunState
        /// without a lock.
        /// </summary>
        private volatile bool _running;

        public Engine(bool showStateInStatus = true)
        {
            _showStateInStatus = showStateInStatus;
            States = new List<State>();
        }

        /// <summary>
        /// The list's order is the order in which Pulse tries states; AddState and Pulse lock on
        /// the list instance itself.
        /// </summary>
        public List<State> States { get; set; }

        public State CurrentState { get; private set; }

        public bool Running
        {
            get { return _running; }
        }

        public void AddState(State state)
        {
            lock (States)
                States.Add(state);
        }

        /// <summary>
        /// Pulses the states pulsePerSecond times a second, on a thread of its own unless
        /// runOnCurrentThread, until StopEngine.
        /// </summary>
        public void StartEngine(int pulsePerSecond, string name = "Engine", bool runOnCurrentThread = false)
        {
            // Ends any loop that is already running (joined, or aborted after 5 s) before the new
            // one starts.
            StopEngine();
            _running = true;
            // Max guards against zero or negative rates: 5 pulses per second gives a 200 ms sleep,
            // 0 gives 1000 ms, and above 1000 the integer division gives 0 ms.
            int sleepMs = 1000 / System.Math.Max(1, pulsePerSecond);
            if (runOnCurrentThread)
            {
                // Blocks the caller until _running is cleared, either from another thread or by a
                // state that calls StopEngine.
                Loop(sleepMs);
                return;
            }
            // A background thread does not keep the process alive when the program exits.
            _thread = new Thread(() => Loop(sleepMs)) {Name = name, IsBackground = true};
            _thread.Start();
        }

        public void StartEngine(int pulsePerSecond, Translate.Id name, bool runOnCurrentThread = false)
        {
            StartEngine(pulsePerSecond, Translate.Get(name), runOnCurrentThread);
        }

        public void StopEngine()
        {
            _running = false;
            var thread = _thread;
            _thread = null;
            // The current-thread check stops a state that stops its own engine from joining its
            // own thread; otherwise it waits 5 seconds, then aborts.
            if (thread != null && thread != Thread.CurrentThread && !thread.Join(5000))
                thread.Abort();
            CurrentState = null;
        }

        private void Loop(int sleepMs)
        {
            while (_running)
            {
                try
                {
                    Pulse();
                }
                catch (ThreadAbortException)
                {
                    // Kept out of the general handler so an abort from StopEngine is not logged as
                    // a pulse error.
                    throw;
                }
                catch (Exception e)
                {
                    Logging.WriteError("Engine > Pulse(): " + e, true);
                }
                // The sleep follows each pulse, so a slow pulse lowers the real rate below
                // pulsePerSecond.
                Thread.Sleep(sleepMs);
            }
        }

        /// <summary>
        /// Runs the state of highest priority that needs to run.
        /// </summary>
        public void Pulse()
        {
            State[] states;
            // The copy is taken under the lock so AddState on another thread cannot change the
            // list during enumeration; the states then run without the lock held.
            lock (States)
                states = States.ToArray();
            foreach (var state in states)
            {
                // Checked before each state, so a stop requested during a pulse ends it early.
                if (!_running)
                    return;
                if (!state.NeedToRun)
                    continue;
                RunState(state);
                // Only one top-level state runs per pulse; the rest are tried again on the next
                // pulse.
                return;
            }
        }

        private void RunState(State state)
        {
            // BeforeStates and NextStates are read again on every call, and each listed state runs
            // only if its own NeedToRun holds at that moment.
            foreach (var before in state.BeforeStates)
                if (before.NeedToRun)
                    RunState(before);
            // CurrentState is the last state entered, nested ones included; StopEngine resets it
            // to null.
            CurrentState = state;
            if (_showStateInStatus)
                Logging.Status = state.DisplayName;
            state.Run();
            // Each next state re-checks NeedToRun after state.Run, and none runs once the engine
            // is stopping.
            foreach (var next in state.NextStates)
                if (_running && next.NeedToRun)
                    RunState(next);
        }
    }
}
