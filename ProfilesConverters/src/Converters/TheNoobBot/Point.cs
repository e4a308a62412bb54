using System;

namespace Profiles_Converters.Converters.TheNoobBot
{
	/// <summary>
	/// A point of a gatherer profile in this format.
	/// </summary>
	[Serializable]
	public class Point
	{
		public float	X;
		public float	Y;
		public float	Z;
	}
}
