using System.Collections.Generic;

namespace robotManager.Helpful
{
    public static class Math
    {
        /// <summary>
        /// Index of the point of the list nearest to the position; -1 for an empty list.
        /// </summary>
        public static int NearestVector3OfListVectors3(List<Vector3> points, Vector3 position)
        {
            int nearest = -1;
            float best = float.MaxValue;
            for (int i = 0; i < points.Count; i++)
            {
                float distance = points[i].DistanceTo(position);
                if (distance < best)
                {
                    best = distance;
                    nearest = i;
                }
            }
            return nearest;
        }

        public static bool SameListVectors3(List<Vector3> a, List<Vector3> b)
        {
            if (a == null || b == null || a.Count != b.Count)
                return false;
            for (int i = 0; i < a.Count; i++)
                if (a[i] != b[i])
                    return false;
            return true;
        }

        /// <summary>
        /// Length of the path from the position (when given) through each point of the list.
        /// </summary>
        public static float DistanceListVectors3(List<Vector3> points, Vector3 from)
        {
            float distance = 0;
            Vector3 last = from;
            foreach (var point in points)
            {
                if (last != null)
                    distance += last.DistanceTo(point);
                last = point;
            }
            return distance;
        }

        /// <summary>
        /// A random point, at the centre's height, no further than the radius from it.
        /// </summary>
        public static Vector3 GetRandomPointInCircle(Vector3 center, float radius)
        {
            double angle = Others.Random(0, 359) * System.Math.PI / 180;
            double distance = radius * System.Math.Sqrt(Others.Random(0, 1000) / 1000.0);
            return new Vector3(center.X + (float) (distance * System.Math.Cos(angle)), center.Y + (float) (distance * System.Math.Sin(angle)), center.Z);
        }
    }

    public static class Extensions
    {
        public static bool IsNotZero(this ulong value)
        {
            return value != 0;
        }
    }
}
