/*
 * Parses one goal line of a step into an action keyword and its argument, and links the goal to
 * its neighbours. A line containing the chain marker is split at its first chain separator, and
 * the text after it becomes a separate ZygorGoal whose ParentGoal is this one, so one line can
 * yield a linked chain through ChainedGoal. NextGoal and PreviousGoal find siblings by position in
 * ParentStep.Goals and cache what they find, and the Find methods walk those links. Missing or
 * failed results are never null but new goals from the empty constructor with IsValid false, so
 * callers test IsValid.
 */
using System;
using System.Collections.Generic;

namespace Quester.Profile.Zygor
{
    /// <summary>
    /// Parse rewrites the inherited TextSerialized in place, so after construction it no longer
    /// holds the raw line.
    /// </summary>
    class ZygorGoal : zProfileZGP
    {
        #region Private Variables
        /// <summary>
        /// Filled lazily by NextGoal and never cleared, so the first answer, even an empty
        /// placeholder, is kept for the object's lifetime.
        /// </summary>
        private ZygorGoal _nextGoal;
        private ZygorGoal _previousGoal;
        #endregion

        #region Public Variables

        /// <summary>
        /// Set only for goals built from a step line; chained goals get ParentGoal instead, so
        /// their NextGoal and PreviousGoal are always empty goals.
        /// </summary>
        public ZygorStep ParentStep { get; private set; }

        public ZygorGoal ParentGoal { get; private set; }

        public ZygorGoal ChainedGoal { get; private set; }

        public ZygorGoal NextGoal
        {
            get
            {
                // try if no next goal was set
                if (this._nextGoal == null)
                {
                    // no next goal or problems, let's return an empty / error goal
                    if (this.ParentStep == null || !this.ParentStep.IsValid)
                        this._nextGoal = new ZygorGoal();
                    else
                    {
                        int idx = this.ParentStep.Goals.IndexOf(this);
                        // The second test rejects the last goal: with 3 goals and idx 2, 2 + 1 >
                        // 2, so an empty goal is returned; idx -1 means this object is not in the
                        // list.
                        if (idx < 0 || idx + 1 > this.ParentStep.Goals.Count - 1)
                            this._nextGoal = new ZygorGoal();
                        else
                            this._nextGoal = this.ParentStep.Goals[idx + 1];
                    }
                }
                return this._nextGoal;
            }
        }

        public ZygorGoal PreviousGoal
        {
            get
            {
                // try if no previous goal was set
                if (this._previousGoal == null)
                {
                    // no previous goal or problems, let's return an empty / error goal
                    if (this.ParentStep == null || !this.ParentStep.IsValid)
                        this._previousGoal = new ZygorGoal();
                    else
                    {
                        int idx = this.ParentStep.Goals.IndexOf(this);
                        // Rejects the first goal (idx 0 gives -1) and a goal not in the list (idx
                        // -1 gives -2).
                        if (idx - 1 < 0 || idx > this.ParentStep.Goals.Count - 1)
                            this._previousGoal = new ZygorGoal();
                        else
                            this._previousGoal = this.ParentStep.Goals[idx - 1];
                    }
                }
                return this._previousGoal;
            }
        }

        public GoalActions GoalAction { get; private set; }

        /// <summary>
        /// Text after the first space, or after the comment separator for comment lines; empty when
        /// the line is a single word.
        /// </summary>
        public string Argument { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Empty constructor, for not instantiated objects
        /// </summary>
        public ZygorGoal()
        {
            IsValid = false;
        }

        public ZygorGoal(string textSerialized, ZygorGoal parent)
        {
            IsValid = false;
            // Blank input leaves the goal invalid with no text or parent; GoalAction reads as
            // goal, the enum default, and Argument stays null.
            if (string.IsNullOrWhiteSpace(textSerialized))
                return;

            TextSerialized = textSerialized;
            ParentGoal = parent;

            IsValid = Parse();
        }

        public ZygorGoal(string textSerialized, ZygorStep parent)
        {
            IsValid = false;
            if (string.IsNullOrWhiteSpace(textSerialized))
                return;

            TextSerialized = textSerialized;
            ParentStep = parent;

            // True whenever Parse finishes without an exception, even for an unknown keyword.
            IsValid = Parse();
        }
        #endregion

        #region Public Function

        /// <summary>
        /// Starts at this goal's ChainedGoal, so this goal itself is never matched, and stops at
        /// the first null or invalid link.
        /// </summary>
        public ZygorGoal FindChainedGoal(GoalActions action)
        {
            var goal = ChainedGoal;
            while (goal != null && goal.IsValid)
            {
                if (goal.GoalAction == action)
                    return goal;

                goal = goal.ChainedGoal;
            }
            return new ZygorGoal();
        }

        /// <summary>
        /// Scans the later goals of the same step in order, checking each goal and then its chain;
        /// this goal and its own chain are skipped. The loop ends after the last goal because its
        /// NextGoal is an invalid placeholder, and a chained goal returns empty at once since it
        /// has no step.
        /// </summary>
        public ZygorGoal FindNextGoal(GoalActions action, bool searchChained = true)
        {
            var goal = NextGoal;
            while (goal != null && goal.IsValid)
            {
                if (goal.GoalAction == action)
                    return goal;

                if (searchChained)
                {
                    var chained = goal.FindChainedGoal(action);
                    if (chained.IsValid && chained.GoalAction == action)
                        return chained;
                }

                goal = goal.NextGoal;
            }
            return new ZygorGoal();
        }

        private bool Parse()
        {
            try
            {
                // Drops exactly one leading character when the line starts with the goal-line
                // prefix.
                if (TextSerialized.StartsWith(Bot.BotStrings.GoalLinePrefix()))
                    TextSerialized = TextSerialized.Remove(0, 1);

                int idx;
                if (TextSerialized.Contains(Bot.BotStrings.ChainMarker()))
                {
                    // Only the first separator splits here; later separators stay in chainedText
                    // and are split again by the nested constructor, one chain link per separator.
                    // The bounds test requires at least one character after the separator, so a
                    // trailing separator leaves the line untouched.
                    idx = TextSerialized.IndexOf(Bot.BotStrings.ChainSeparator(), 0, StringComparison.Ordinal);
                    if (idx >= 0 && idx + 1 <= TextSerialized.Length - 1)
                    {
                        var chainedText = TextSerialized.Remove(0, idx + 1);
                        TextSerialized = TextSerialized.Remove(idx).Trim();
                        if (!string.IsNullOrWhiteSpace(chainedText))
                        {
                            // nothing meaningful before the separator, the chained text becomes this goal
                            if (string.IsNullOrWhiteSpace(TextSerialized.Trim('.', '|', ' ', '\t', '\'').Trim()))
                                TextSerialized = chainedText;
                            else
                                ChainedGoal = new ZygorGoal(chainedText, this);
                        }
                    }
                }

                GoalAction = GoalActions.goal;
                Argument = string.Empty;
                // Tabs count as word breaks; Replace keeps the length, so idx is also valid in the
                // unmodified TextSerialized.
                idx = TextSerialized.Replace('\t', ' ').IndexOf(" ", 0, StringComparison.Ordinal);
                if (idx >= TextSerialized.Length)
                    return false;

                string keyword;
                if (idx >= 0)
                    keyword = TextSerialized.Remove(idx).Trim('.', '|').Trim();
                else
                    keyword = TextSerialized.Trim('.', '|').Trim();

                // For a comment keyword longer than one character, the argument start moves to the
                // comment separator and the action becomes the comment action; if that separator
                // is absent idx is -1 and Argument stays empty.
                if (keyword.StartsWith(Bot.BotStrings.CommentPrefix()) && keyword.Length > 1)
                {
                    idx = TextSerialized.IndexOf(Bot.BotStrings.CommentSeparator(), 0, StringComparison.Ordinal);
                    keyword = Bot.BotStrings.CommentAction();
                }

                // Each comparison lower-cases the keyword, so these matches ignore case; the
                // suffix and alias steps run in order, each seeing the result of the one before.
                if (keyword.ToLower() == Bot.BotStrings.KeywordNeedingSuffix())
                    keyword += Bot.BotStrings.KeywordSuffix();

                if (keyword.ToLower() == Bot.BotStrings.AliasFrom1())
                    keyword = Bot.BotStrings.AliasTo1();

                if (keyword.ToLower() == Bot.BotStrings.AliasFrom2())
                    keyword = Bot.BotStrings.AliasTo2();

                if (keyword.ToLower() == Bot.BotStrings.AliasFrom3())
                    keyword = Bot.BotStrings.AliasTo3();

                if (keyword.ToLower() == Bot.BotStrings.AliasFrom4())
                    keyword = Bot.BotStrings.AliasTo4();

                GoalActions action;
                // Matches member names ignoring case; an unmatched keyword leaves GoalAction as
                // goal without failing the parse.
                if (Enum.TryParse(keyword, true, out action))
                    GoalAction = action;

                if (idx >= 0)
                    Argument = TextSerialized.Remove(0, idx + 1).Trim();

                return true;
            }
            catch { }
            return false;
        }
        #endregion

        /// <summary>
        /// Keywords a goal line can start with, matched by name; goal, the first member and default
        /// value, stands for any unrecognised keyword.
        /// </summary>
        public enum GoalActions
        {
            goal,

            goto_,

            talk,

            accept,

            q,

            kill,

            turnin,

            use,

            comment_,

            tip,

            ding,

            only,

            click,

            get,

            from,

            modelnpc,

            next,

            label,

            noway,

            clicknpc,

            collect,

            cast,

            havebuff,

            petaction,

            nobuff,

            instant,

            invehicle,

            confirm,

            v,

            outvehicle,

            home,

            fpath,

            buy,

            script,

            subzone,

            indoors,

            equipped,

            or,

            future,

            tak,

            Fly,

            leechsteps,

            modeldisplay,

            noobsolete,

            learnmount,

            travelfor,

            Congratulations,

            _include,

            condition,

            achieve,

            _includes,

            stickystart,

            step,

            Use,

            Find,

            labeL,

            You,

            The,

            Follow,

            daily,

            count,

            scenariogoal,

            scenariostage,

            _Jump,

            sticystart,

            Spires,

            map,

            path,

            stickystep,

            If,

            startsticky,

            stept,

            sickystart,

            stickytart,

            important,

            Next,

            if_,
        }
    }
}
