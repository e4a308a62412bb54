using System;
using System.Windows;
using System.Xml.Serialization;
using wManager.Wow.Enums;
using wManager.Wow.ObjectManager;

namespace Quester.Profile
{
    /// <summary>
    /// XmlSerializer can only write or read a derived step through this base type if that step is
    /// listed here.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(FullCSharpCodeEasyQuestClass))]
    [XmlInclude(typeof(UseItemOnEasyQuestClass))]
    [XmlInclude(typeof(InteractWithNpcEasyQuestClass))]
    [XmlInclude(typeof(KillAndLootEasyQuestClass))]
    [XmlInclude(typeof(UseSpellOnEasyQuestClass))]
    [XmlInclude(typeof(GathererEasyQuestClass))]
    public class BaseEasyQuestClass
    {
        /// <summary>
        /// Each step kind overrides this to report its own type.
        /// </summary>
        internal virtual EasyQuestType GetQuestType()
        {
            return EasyQuestType.None;
        }
    }
}
