using UnityEngine;

namespace Modules
{
	/// <summary>
	/// Integer grid coordinate on the ground plane; world y is dropped.
	/// </summary>
	public class Point
	{
		public int x;
		public int z;

        public Point(int _x, int _z)
        {
            x = _x;
            z = _z;
        }

        public static Point GetPoint(Transform tr)
        {
            return GetPoint(tr.position);
        }
        
        /// <summary>
        /// Mathf.RoundToInt rounds halves to even, so x=2.5 gives 2 and x=3.5 gives 4, and -0.4
        /// gives 0.
        /// </summary>
        public static Point GetPoint(Vector3 pos)
        {
            return new Point(Mathf.RoundToInt(pos.x), Mathf.RoundToInt(pos.z));
        }
        
        public override string ToString()
        {
            return "x=" + x + "; z=" + z;
        }
        
        public static Point operator +(Point point1, Point point2)
        {
            return new Point(point1.x + point2.x, point1.z + point2.z);
        }

        public static Point operator -(Point point1, Point point2)
        {
            return new Point(point1.x - point2.x, point1.z - point2.z);
        }

        /// <summary>
        /// Compares by coordinates, not by reference; two nulls compare equal and one null compares
        /// unequal.
        /// </summary>
        public static bool operator ==(Point point1, Point point2)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(point1, point2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)point1 == null) || ((object)point2 == null))
            {
                return false;
            }


            return point1.x == point2.x && point1.z == point2.z;
        }

        public static bool operator !=(Point point1, Point point2)
        {
	        return !(point1 == point2);
        }
        
        /// <summary>
        /// A null or non-Point argument gives false.
        /// </summary>
        public override bool Equals(System.Object o)
        {
            if (!(o is Point))
            {
                return false;
            }
            return Equals(this, (Point)o);
        }
        
        public bool Equals(Point point1, Point point2)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(point1, point2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)point1 == null) || ((object)point2 == null))
            {
                return false;
            }

            // Return true if the fields match:
            return point1.x == point2.x && point1.z == point2.z;
        }
    }
}
