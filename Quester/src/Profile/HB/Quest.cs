/*
 * Plain classes that XmlSerializer maps to and from profile XML, where attributes carry the scalar
 * values and a quest holds its objectives as repeated child elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quester.Profile.HB
{
    [Serializable]
    public class Position
    {
        public Position() { }
        [XmlAttribute("X")]
        public float X;

        [XmlAttribute("Y")]
        public float Y;

        [XmlAttribute("Z")]
        public float Z;
    }

    [Serializable]
    public class Quest
    {
        [XmlAttribute("Name")]
        public string Name;

        [XmlAttribute("Id")]
        public int Id;

        /// <summary>
        /// Because XmlElement is on a list, each objective becomes a direct Objective child of the
        /// quest, with no wrapping list element.
        /// </summary>
        [XmlElement("Objective")]
        public List<Objective> Objectives;
    }

    [Serializable]
    public class Objective
    {
        [XmlAttribute("Type")]
        public string Type;

        [XmlAttribute("ItemId")]
        public int ItemId;

        [XmlAttribute("KillCount")]
        public int KillCount;

        [XmlAttribute("MobId")]
        public int MobId;

        [XmlAttribute("CollectCount")]
        public int CollectCount;

        /// <summary>
        /// With no XML attribute on it, this list is serialized inside a wrapper element named
        /// Hotspots.
        /// </summary>
        public List<Hotspot> Hotspots;
        public CollectFrom CollectFrom;
    }
}
