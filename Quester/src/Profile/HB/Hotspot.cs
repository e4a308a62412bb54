/*
 * Position subtype with no extra members, used only to mark hotspot elements.
 */
using System;
using System.Xml.Serialization;
using Quester.Profile.HB;

namespace Quester.Profile.HB
{
	[Serializable]
	public class Hotspot : Position
    {
    }
}
