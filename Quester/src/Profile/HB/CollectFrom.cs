/*
 * Collects mobs and game objects, both stored as Mob records, from repeated Mob and GameObject XML
 * elements.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quester.Profile.HB
{
	[Serializable]
	public class CollectFrom
	{
		[XmlElement("Mob")]
		public List<Mob> Mobs;

		[XmlElement("GameObject")]
		public List<Mob> GameObjects;
		
		/// <summary>
		/// Lists start empty, so an absent element leaves an empty list rather than null.
		/// </summary>
		public CollectFrom()
		{
			Mobs = new List<Mob>();
			GameObjects = new List<Mob>();
		}
	}
}
