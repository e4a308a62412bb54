/*
 * Serializable data holders: each ShadowSubPath pairs a name, level bounds and faction ids with
 * Position hotspots.
 */
using System;
using System.Collections.Generic;

namespace Profiles_Converters.Converters.MMOLazy
{
	[Serializable]
	public class ShadowPath
	{
		/// <summary>
		/// No initializer, so this stays null until assigned.
		/// </summary>
		public List<ShadowSubPath> SubPaths;
	}

	[Serializable]
	public class Position
	{
		public Single X;
		public Single Y;
		public Single Z;
	}

	[Serializable]
	public class ShadowSubPath
	{
		public String UniqueName;
		public Int32 minLevel;
		public Int32 maxLevel;
		public List<Int32> Factions;
		public List<Position> Hotspots;
	}
}
