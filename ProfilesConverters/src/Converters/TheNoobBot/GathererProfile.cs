/*
 * Serializable profile that holds Points and radius blacklist entries.
 */
using System;
using System.Collections.Generic;

namespace Profiles_Converters.Converters.TheNoobBot
{
	[Serializable]
	public class GathererProfile
	{
		public List<Point>					Points;
		public List<GathererBlackListRadius>	BlackListRadius;

		/// <summary>
		/// Both lists start empty rather than null, so entries can be added straight away.
		/// </summary>
		public   GathererProfile()
		{
			Points = new List<Point>();
			BlackListRadius = new List<GathererBlackListRadius>();
		}
	}
}
