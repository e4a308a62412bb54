/*
 * Base type for the quest steps of an easy profile; the XmlInclude list lets XmlSerializer read
 * and write each listed subclass through a base-typed reference such as EasyQuest.QuestClass.
 */
using System;
using System.Windows;
using System.Xml.Serialization;
using wManager.Wow.Enums;
using wManager.Wow.ObjectManager;

namespace Quester.Profile
{
    /// <summary>
    /// XmlSerializer throws on a derived type it was not told about, so each new step subclass must
    /// be added here.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(FullCSharpCodeEasyQuestClass))]
    [XmlInclude(typeof(UseItemOnEasyQuestClass))]
    [XmlInclude(typeof(InteractWithNpcEasyQuestClass))]
    [XmlInclude(typeof(KillAndLootEasyQuestClass))]
    [XmlInclude(typeof(UseSpellOnEasyQuestClass))]
    [XmlInclude(typeof(GathererEasyQuestClass))]
    [XmlInclude(typeof(OverridePulseCSharpCodeEasyQuestClass))]
    [XmlInclude(typeof(FollowPathEasyQuestClass))]
    [XmlInclude(typeof(FollowNpcEasyQuestClass))]
    public class BaseEasyQuestClass
    {
        /// <summary>
        /// Each step kind overrides _type to report its own type; GetQuestType() is the same member.
        /// </summary>
        internal virtual EasyQuestType _type
        {
            // A plain base instance, or a subclass that does not override _type, reports None.
            get { return EasyQuestType.None; }
        }

        internal virtual EasyQuestType GetQuestType()
        {
            return _type;
        }
    }
}
