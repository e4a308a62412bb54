/*
 * XML-mapped record of a name and an entry number.
 */
using System;
using System.Xml.Serialization;
using Quester.Profile.HB;

namespace Quester.Profile.HB
{
	[Serializable]
	public class Mob
	{
		[XmlAttribute("Name")]
		public string Name;

		[XmlAttribute("Entry")]
		public int Entry;

		/// <summary>
		/// Id reads and writes Entry, so an Id attribute and an Entry attribute set the same value.
		/// </summary>
		[XmlAttribute("Id")]
		public int Id
		{
			get
			{
				return Entry;
			}
			set
			{
				Entry = value;
			}
		}
   }
}
