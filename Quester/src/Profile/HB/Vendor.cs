/*
 * Position subtype carrying a vendor's name, entry number and type string, each taken from an XML
 * attribute.
 */
using System;
using System.Xml.Serialization;
using Quester.Profile.HB;

namespace Quester.Profile.HB
{
    [Serializable]
    public class Vendor : Position
    {
		[XmlAttribute("Name")]
		public string Name;

		[XmlAttribute("Entry")]
		public int Entry;

		[XmlAttribute("Type")]
		public string Type;
	}
}
