/*
 * A serializable point whose X, Y, Z, Type and Action are all stored as XML attributes. Equality,
 * hashing and the == operator use only X, Y and Z, so two points that differ in Type or Action are
 * equal. IsFlying and IsSwimming each accept two spellings in any case, and IsGround holds for
 * every other Type.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;

namespace robotManager.Helpful
{
    /// <summary>
    /// A position in the game world. Type tells how it is reached ("Fly", "Swimming", or ground
    /// for anything else); Action is an optional step to do there.
    /// </summary>
    [Serializable]
    public class Vector3 : IEquatable<Vector3>
    {
        [XmlAttribute] public float X;
        [XmlAttribute] public float Y;
        [XmlAttribute] public float Z;
        [XmlAttribute] public string Type = "None";
        [XmlAttribute] public string Action = "";

        /// <summary>
        /// Needed by XmlSerializer; gives the origin with Type "None" and an empty Action.
        /// </summary>
        public Vector3()
        {
        }

        public Vector3(float x, float y, float z, string type = "None")
        {
            X = x;
            Y = y;
            Z = z;
            Type = type;
        }

        /// <summary>
        /// Uses the first three items; a shorter array throws, and Type stays "None".
        /// </summary>
        public Vector3(float[] xyz)
            : this(xyz[0], xyz[1], xyz[2])
        {
        }

        public Vector3(Vector3 other)
            : this(other.X, other.Y, other.Z, other.Type)
        {
            // Only this copy constructor takes Action over; the others leave it "".
            Action = other.Action;
        }

        public static Vector3 Zero
        {
            // A new object on each call, so changing one Zero does not affect the next.
            get { return new Vector3(); }
        }

        public float DistanceTo(Vector3 other)
        {
            float dx = X - other.X, dy = Y - other.Y, dz = Z - other.Z;
            return (float) System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public float DistanceTo2D(Vector3 other)
        {
            // Ignores Z: (0,0,0) and (3,4,10) are 5 apart here, but about 11.18 apart by
            // DistanceTo.
            float dx = X - other.X, dy = Y - other.Y;
            return (float) System.Math.Sqrt(dx * dx + dy * dy);
        }

        public bool IsFlying()
        {
            // "fly" and "FLYING" count as well; SetFlying writes "Fly".
            return string.Equals(Type, "Fly", StringComparison.OrdinalIgnoreCase) || string.Equals(Type, "Flying", StringComparison.OrdinalIgnoreCase);
        }

        public bool IsSwimming()
        {
            return string.Equals(Type, "Swimming", StringComparison.OrdinalIgnoreCase) || string.Equals(Type, "Swim", StringComparison.OrdinalIgnoreCase);
        }

        public bool IsGround()
        {
            return !IsFlying() && !IsSwimming();
        }

        public void SetFlying()
        {
            Type = "Fly";
        }

        public float[] ToArray()
        {
            return new[] {X, Y, Z};
        }

        public bool Equals(Vector3 other)
        {
            // Exact float comparison with no tolerance, so 1.0 and 1.0000001 differ.
            return !ReferenceEquals(other, null) && X == other.X && Y == other.Y && Z == other.Z;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Vector3);
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        }

        public static bool operator ==(Vector3 a, Vector3 b)
        {
            // ReferenceEquals avoids calling this operator again; two nulls are equal, and a null
            // and a point are not.
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            // Invariant culture keeps a dot as the decimal mark: "1.5 ; 2 ; 3 ; None".
            return string.Format(CultureInfo.InvariantCulture, "{0} ; {1} ; {2} ; {3}", X, Y, Z, Type);
        }
    }
}
