/*
 * Describes an HB profile as XML for XmlSerializer. The HBProfile root holds header fields, the
 * quests, vendors and blackspots, and a QuestOrder of steps. QuestOrder.Items is a mixed list in
 * which each element name maps to one step type. If, ElseIf, Else and While derive from
 * QuestOrder, so each nests its own steps. GetItems walks that tree depth first into a flat list
 * and closes each block with a closing marker.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quester.Profile.HB
{
    /// <summary>
    /// The root of an HB profile: its header, quests, vendors, blackspots and the order of its
    /// steps.
    /// </summary>
    [Serializable]
    [XmlRoot("HBProfile")]
    public class HBProfile
    {
        public string Name;
        public int MinLevel;
        public int MaxLevel;
        public string Creator;
        public string Version;

        /// <summary>
        /// Quest elements sit directly under the root with no wrapper element, while Vendors and
        /// Blackspots each keep a wrapper element named after the field.
        /// </summary>
        [XmlElement("Quest")]
        public List<Quest> Quests = new List<Quest>();

        public List<Vendor> Vendors = new List<Vendor>();
        public List<Blackspot> Blackspots = new List<Blackspot>();
        public QuestOrder QuestOrder = new QuestOrder();
    }

    /// <summary>
    /// Steps, in the order they run; If, Else, ElseIf and While hold the steps of their block.
    /// </summary>
    [Serializable]
    public class QuestOrder
    {
        /// <summary>
        /// Each attribute maps one element name to one type, so Items keeps the steps in document
        /// order whatever their kind.
        /// </summary>
        [XmlElement("PickUp", typeof(PickUp))]
        [XmlElement("TurnIn", typeof(TurnIn))]
        [XmlElement("Objective", typeof(ObjectiveQuestOrder))]
        [XmlElement("If", typeof(If))]
        [XmlElement("ElseIf", typeof(ElseIf))]
        [XmlElement("Else", typeof(Else))]
        [XmlElement("While", typeof(While))]
        [XmlElement("EndIf", typeof(EndIf))]
        [XmlElement("EndWhile", typeof(EndWhile))]
        [XmlElement("CustomBehavior", typeof(CustomBehavior))]
        public List<object> Items = new List<object>();

        /// <summary>
        /// The steps in a flat list: each block's steps follow it and an EndIf (EndWhile for a
        /// While) closes it.
        /// </summary>
        public List<object> GetItems()
        {
            // Example: [PickUp, If{TurnIn}, Else{Objective}] gives [PickUp, If, TurnIn, EndIf,
            // Else, Objective, EndIf].
            var items = new List<object>();
            foreach (object item in Items)
            {
                items.Add(item);
                If block = item as If;
                if (block == null)
                    continue;
                // Recursion works because a block is itself a QuestOrder; nested blocks get their
                // own closing marker inside.
                items.AddRange(block.GetItems());
                // While must be tested here because it derives from If, and ElseIf and Else get an
                // EndIf each; the cast lets the two branch types meet.
                items.Add(block is While ? (object) new EndWhile() : new EndIf());
            }
            return items;
        }
    }

    [Serializable]
    public class ObjectiveQuestOrder
    {
        [XmlAttribute("QuestName")]
        public string QuestName;
    }

    [Serializable]
    public class TurnIn : Position
    {
        [XmlAttribute("QuestName")]
        public string QuestName;

        /// <summary>
        /// An absent int attribute leaves 0.
        /// </summary>
        [XmlAttribute("QuestId")]
        public int QuestId;

        [XmlAttribute("TurnInId")]
        public int TurnInId;

        [XmlAttribute("TurnInName")]
        public string TurnInName;

        [XmlAttribute("GiverType")]
        public string GiverType;
    }

    [Serializable]
    public class PickUp : Position
    {
        [XmlAttribute("QuestName")]
        public string QuestName;

        [XmlAttribute("QuestId")]
        public int QuestId;

        [XmlAttribute("GiverId")]
        public int GiverId;

        [XmlAttribute("GiverName")]
        public string GiverName;

        [XmlAttribute("GiverType")]
        public string GiverType;
    }

    /// <summary>
    /// Nested steps are this block's Items and are read with the same element mapping.
    /// </summary>
    [Serializable]
    public class If : QuestOrder
    {
        [XmlAttribute("Condition")]
        public string Condition;
    }

    [Serializable]
    public class ElseIf : If
    {
    }

    [Serializable]
    public class Else : If
    {
    }

    [Serializable]
    public class While : If
    {
    }

    /// <summary>
    /// Has no members: it only marks a block's end in the flat list, whether read from XML or
    /// appended by GetItems.
    /// </summary>
    [Serializable]
    public class EndIf
    {
    }

    [Serializable]
    public class EndWhile
    {
    }

    [Serializable]
    public class CustomBehavior : Position
    {
        [XmlAttribute("File")]
        public string File;

        [XmlAttribute("GossipOptions")]
        public string GossipOptions;

        [XmlAttribute("MobId")]
        public int MobId;

        [XmlAttribute("Text")]
        public string Text;

        [XmlAttribute("Macro")]
        public string Macro;

        [XmlAttribute("WaitTime")]
        public int WaitTime;

        [XmlAttribute("Lua")]
        public string Lua;
    }
}
