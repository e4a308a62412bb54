/*
 * Position subtype that adds a Radius, read from the XML Radius attribute.
 */
using System;
using System.Xml.Serialization;
using Quester.Profile.HB;

namespace Quester.Profile.HB
{
	[Serializable]
	public class Blackspot : Position
	{
		[XmlAttribute("Radius")]
		public float Radius;
	}
}
