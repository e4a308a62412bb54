/*
 * Splits one guide step into goals, one per non-blank line that is not an ignored marker line, and
 * links the step to its neighbours in ParentGuide.Steps. NextStep and PreviousStep mirror
 * ZygorGoal's navigation: resolved on first access, cached, and an invalid empty step rather than
 * null at either end or when the guide is missing or invalid. FindGoal searches the step's own
 * goals and, optionally, their chains.
 */
using System;
using System.Collections.Generic;

namespace Quester.Profile.Zygor
{
    class ZygorStep : zProfileZGP
    {
        #region Private Variables
        /// <summary>
        /// Cached on first access and never reset, so later changes to ParentGuide.Steps are not
        /// reflected.
        /// </summary>
        private ZygorStep _nextStep;
        private ZygorStep _previousStep;
        #endregion

        #region Public Variables

        public ZygorGuide ParentGuide { get; private set; }

        public ZygorStep NextStep
        {
            get
            {
                // try if no next step was set
                if (this._nextStep == null)
                {
                    // no next step or problems, let's return an empty / error step
                    if (this.ParentGuide == null || !this.ParentGuide.IsValid)
                        this._nextStep = new ZygorStep();
                    else
                    {
                        int idx = this.ParentGuide.Steps.IndexOf(this);
                        // The last step (idx 4 of 5 gives 5 > 4) and a step not in the list (idx
                        // -1) both yield an empty step.
                        if (idx < 0 || idx + 1 > this.ParentGuide.Steps.Count - 1)
                            this._nextStep = new ZygorStep();
                        else
                            this._nextStep = this.ParentGuide.Steps[idx + 1];
                    }
                }
                return this._nextStep;
            }
        }

        public ZygorStep PreviousStep
        {
            get
            {
                // try if no previous step was set
                if (this._previousStep == null)
                {
                    // no previous step or problems, let's return an empty / error step
                    if (this.ParentGuide == null || !this.ParentGuide.IsValid)
                        this._previousStep = new ZygorStep();
                    else
                    {
                        int idx = this.ParentGuide.Steps.IndexOf(this);
                        // The first step (idx 0) and a step not in the list (idx -1) yield an
                        // empty step.
                        if (idx - 1 < 0 || idx > this.ParentGuide.Steps.Count - 1)
                            this._previousStep = new ZygorStep();
                        else
                            this._previousStep = this.ParentGuide.Steps[idx - 1];
                    }
                }
                return this._previousStep;
            }
        }

        /// <summary>
        /// Null on a step from the empty constructor or from blank text, so FindGoal must only be
        /// called on a step built from text.
        /// </summary>
        public List<ZygorGoal> Goals { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Empty constructor, for not instantiated objects
        /// </summary>
        public ZygorStep()
        {
            IsValid = false;
        }

        public ZygorStep(string textSerialized, ZygorGuide parent)
        {
            IsValid = false;
            if (string.IsNullOrWhiteSpace(textSerialized))
                return;

            TextSerialized = textSerialized;
            ParentGuide = parent;

            IsValid = ParseGoals();
        }
        #endregion

        #region Public Function

        /// <summary>
        /// Returns the first valid goal in list order whose action matches, checking each goal
        /// before its chain; invalid goals and their chains are skipped.
        /// </summary>
        public ZygorGoal FindGoal(ZygorGoal.GoalActions action, bool searchChained = true)
        {
            for (int i = 0; i < Goals.Count; i++)
            {
                if (Goals[i].IsValid)
                {

                    if (Goals[i].GoalAction == action)
                        return Goals[i];
                    else if (searchChained)
                    {
                        var goal = Goals[i].FindChainedGoal(action);
                        if (goal.IsValid)
                            return goal;
                    }
                }
            }
            return new ZygorGoal();
        }

        private bool ParseGoals()
        {
            try
            {
                this.Goals = new List<ZygorGoal>();
                foreach (var line in Lines)
                {

                    if (string.IsNullOrWhiteSpace(line))
                        continue;

                    // Marker lines are skipped by a case-insensitive match on one string or an
                    // exact match on another.
                    if (line.Trim().ToLower() == Bot.BotStrings.IgnoredStepLine() || line.Trim() == Bot.BotStrings.IgnoredStepLineExact())
                        continue;

                    // Goals that fail to parse are still added, so Goals can hold invalid entries,
                    // which FindGoal skips.
                    this.Goals.Add(new ZygorGoal(line.Trim(), this));
                }
                // True even when no goals were found; only an exception makes the step invalid.
                return true;
            }
            catch { }
            return false;
        }
        #endregion
    }
}
