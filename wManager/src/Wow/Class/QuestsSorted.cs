using System;

namespace wManager.Wow.Class
{
    /// <summary>
    /// A step of a quest profile: what to do (QuestAction) and with what (the quest class's name,
    /// or the step's text: code, condition, message).
    /// </summary>
    [Serializable]
    public class QuestsSorted
    {
        public QuestAction Action { get; set; }
        public string NameClass { get; set; } = string.Empty;

        public override string ToString()
        {
            return Action + " " + NameClass;
        }
    }
}
