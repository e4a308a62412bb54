using System;
using System.Collections.Generic;
using Quester.Bot;
using Quester.Profile.ProfilesCreator;
using robotManager.Helpful;

namespace Quester.Profile.Zygor
{
    /// <summary>
    /// Base of the guide model and of the converter: a piece of guide text, whether it
    /// parsed, and the helpers that read a goal's ids, quest objective and position. The markers of
    /// the guide text are hidden strings (BotStrings).
    /// </summary>
    class zProfileZGP : BaseToolsHelperClass
    {
        public bool IsValid { get; protected set; }

        public string TextSerialized { get; protected set; }

        public IEnumerable<string> Lines
        {
            get { return TextSerialized.Split('\n'); }
        }

        /// <summary>
        /// The ids of a goal ("name" id marker "id", one after each marker).
        /// </summary>
        internal List<int> GoalIds(ZygorGoal goal)
        {
            var ids = new List<int>();
            var parts = goal.Argument.Split(new[] { BotStrings.IdMarker() }, StringSplitOptions.None);
            for (int i = 1; i < parts.Length; i++)
            {
                int id = ExtractIntOfString(parts[i]);
                if (id > 0)
                    ids.Add(id);
            }
            return ids;
        }

        /// <summary>
        /// The NPC (or object) a talk or click goal names; 0 when it names none.
        /// </summary>
        internal int GoalTargetId(ZygorGoal goal)
        {
            var ids = GoalIds(goal);
            return ids.Count > 0 ? ids[0] : 0;
        }

        /// <summary>
        /// The position at the end of a goto goal's argument ("x" separator "y" [separator "z"]);
        /// Vector3.Zero when it holds none.
        /// </summary>
        internal Vector3 ParsePosition(string text, bool trim)
        {
            if (trim)
                text = text.Trim();
            var n = text.Substring(text.LastIndexOf(' ') + 1).Split(new[] { BotStrings.CoordinatesSeparator() }, StringSplitOptions.None);
            if (n.Length < 2)
                return Vector3.Zero;
            return new Vector3(ParseFloat(n[0]), ParseFloat(n[1]), n.Length > 2 ? ParseFloat(n[2]) : 0);
        }

        /// <summary>
        /// Where a goal is done: the goto goal of its step; false (and Vector3.Zero) when the step
        /// has none.
        /// </summary>
        internal bool TryGetGoalPosition(ZygorGoal goal, out Vector3 position, bool searchChained)
        {
            position = Vector3.Zero;
            if (goal.ParentStep == null)
                return false;
            var goTo = goal.ParentStep.FindGoal(ZygorGoal.GoalActions.goto_, searchChained);
            if (goTo.IsValid)
                position = ParsePosition(goTo.Argument, true);
            return goTo.IsValid;
        }

        /// <summary>
        /// A quest objective goal ("quest id" separator "objective index"): false when it names no
        /// quest.
        /// </summary>
        internal bool TryParseObjective(ZygorGoal goal, out int questId, out int objectiveIndex)
        {
            var parts = goal.Argument.Split(new[] { BotStrings.ObjectiveSeparator() }, StringSplitOptions.None);
            questId = ExtractIntOfString(parts[0]);
            objectiveIndex = parts.Length > 1 ? ExtractIntOfString(parts[1]) : 0;
            return questId > 0;
        }

        /// <summary>
        /// A new quest for a goal: its id from the goal's quest objective (the goal itself, or its
        /// chain when searchChained), else from its argument (accept, turn in); the objective's count
        /// from the number that starts the argument (1 without); its name from the web, else from
        /// the goal. False when the goal names no quest.
        /// </summary>
        internal bool TryCreateQuest(ZygorGoal goal, out EasyQuest quest, bool searchChained)
        {
            quest = new EasyQuest();
            var objective = goal.GoalAction == ZygorGoal.GoalActions.q || !searchChained ? goal : goal.FindChainedGoal(ZygorGoal.GoalActions.q);
            int questId, objectiveIndex;
            if (!objective.IsValid || objective.GoalAction != ZygorGoal.GoalActions.q || !TryParseObjective(objective, out questId, out objectiveIndex))
            {
                questId = ParseInt(goal.Argument);
                objectiveIndex = 0;
            }
            if (questId <= 0)
                return false;

            QuestFromWeb questFromWeb;
            quest.Name = GetQuestInfoFromWebBliz(questId, out questFromWeb) ? questFromWeb.Title : goal.Argument.Split(new[] { BotStrings.IdMarker() }, StringSplitOptions.None)[0].Trim();
            quest.NameClass = TextToVarName(quest.Name);
            quest.QuestId.Add(questId);
            int count = System.Math.Max(ParseInt(goal.Argument.Split(' ')[0]), 1);
            switch (objectiveIndex)
            {
                case 1: quest.ObjectiveCount1 = count; break;
                case 2: quest.ObjectiveCount2 = count; break;
                case 3: quest.ObjectiveCount3 = count; break;
                case 4: quest.ObjectiveCount4 = count; break;
                case 5: quest.ObjectiveCount5 = count; break;
            }
            return true;
        }
    }
}
