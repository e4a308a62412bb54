using System;
using System.Collections.Generic;

namespace robotManager.FiniteStateMachine
{
    /// <summary>
    /// One thing the bot can do. The engine runs, at each pulse, the state of highest priority
    /// whose NeedToRun holds.
    /// </summary>
    public abstract class State : IComparable<State>
    {
        public virtual int Priority { get; set; }

        public virtual string DisplayName
        {
            get { return GetType().Name; }
        }

        public abstract bool NeedToRun { get; }

        public virtual List<State> NextStates
        {
            get { return new List<State>(); }
        }

        public virtual List<State> BeforeStates
        {
            get { return new List<State>(); }
        }

        public abstract void Run();

        /// <summary>
        /// Sorts the highest priority first.
        /// </summary>
        public int CompareTo(State other)
        {
            return other.Priority.CompareTo(Priority);
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
