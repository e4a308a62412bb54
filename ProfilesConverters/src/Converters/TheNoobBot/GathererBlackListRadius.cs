/*
 * Serializable pairing of a Point position with a float radius.
 */
using System;

namespace Profiles_Converters.Converters.TheNoobBot
{
	[Serializable]
	public class GathererBlackListRadius
	{
		public Point	Position;
		public float	Radius;
	}
}
