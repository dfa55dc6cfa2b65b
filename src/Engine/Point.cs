/*
 * Point is an immutable 3D vector of doubles, used both as a position and as a direction. The
 * planar helpers (Length, Normalize, Angle, Bearing) ignore Z, while the 3D ones include it.
 * Rotate relies on Normalize3D to turn any axis into a unit vector. All angles are in radians.
 */
using System;
using System.Text;

namespace Daldatec.Engine
{
   public struct Point : IEquatable<Point>
   {
      private double x;
      private double y;
      private double z;

      public Point (double x, double y, double z)
      {
         this.x = x;
         this.y = y;
         this.z = z;
      }

      public Point (double x, double y)
      {
         this.x = x;
         this.y = y;
         this.z = 0;
      }

      /// <summary>
      /// Builds a unit vector from an angle around the Z axis, measured from +X, and a pitch above
      /// the XY plane. For example, FromPolar(0, 0) is (1, 0, 0), and a pitch of π/2 gives about
      /// (0, 0, 1). Angle and Pitch read these two values back.
      /// </summary>
      public static Point FromPolar (double angle, double pitch)
      {
         double lx = Math.Cos (pitch);
         Point point;

         point.x = lx * Math.Cos (angle);
         point.y = lx * Math.Sin (angle);
         point.z = Math.Sin (pitch);

         return (point);
      }

      public double X {
         get {
            return (x);
         }
      }
      public double Y {
         get {
            return (y);
         }
      }
      public double Z {
         get {
            return (z);
         }
      }

      /// <summary>
      /// Planar length with Z ignored, so (3, 4, 12) gives 5.
      /// </summary>
      public double Length {
         get {
            return (Math.Sqrt (y * y + x * x));
         }
      }

      public double Length3D {
         get {
            return (Math.Sqrt (y * y + x * x + z * z));
         }
      }

      /// <summary>
      /// Measured from +Y toward +X, unlike Angle: (1, 0) gives π/2 and (0, 1) gives 0.
      /// </summary>
      public double Bearing {
         get {
            return (Math.Atan2 (x, y));
         }
      }

      /// <summary>
      /// Elevation above the XY plane, from -π/2 to π/2.
      /// </summary>
      public double Pitch {
         get {
            return (Math.Atan2 (z, Math.Sqrt (y * y + x * x)));
         }
      }

      /// <summary>
      /// Measured from +X toward +Y, in the range -π to π.
      /// </summary>
      public double Angle {
         get {
            return (Math.Atan2 (y, x));
         }
      }

      public Point Add (Point point)
      {
         Point result;

         result.x = x + point.x;
         result.y = y + point.y;
         result.z = z + point.z;

         return (result);
      }

      public Point Subtract (Point point)
      {
         Point result;

         result.x = x - point.x;
         result.y = y - point.y;
         result.z = z - point.z;

         return (result);
      }

      /// <summary>
      /// Right-handed cross product: (1, 0, 0) × (0, 1, 0) gives (0, 0, 1).
      /// </summary>
      public Point Cross (Point point)
      {
         Point result;

         result.x = y * point.z - z * point.y;
         result.y = z * point.x - x * point.z;
         result.z = x * point.y - y * point.x;

         return (result);
      }

      public double Dot (Point point)
      {
         return (y * point.y + x * point.x + z * point.z);
      }

      public Point Multiply (double value)
      {
         Point result;

         result.x = x * value;
         result.y = y * value;
         result.z = z * value;

         return (result);
      }

      /// <summary>
      /// Normalizes in the XY plane only and drops Z, so the result always has Z equal to 0. A
      /// point with zero planar length yields (1, 0, 0) instead of dividing by zero.
      /// </summary>
      public Point Normalize ()
      {
         Point result;

         double length = Math.Sqrt (y * y + x * x);
         if (length == 0) {
            result.x = 1;
            result.y = 0;
            result.z = 0;
            return (result);
         }

         result.x = x / length;
         result.y = y / length;
         result.z = 0;

         return (result);
      }

      /// <summary>
      /// Uses the same (1, 0, 0) fallback for a zero vector, so a zero axis in Rotate rotates
      /// around X.
      /// </summary>
      public Point Normalize3D ()
      {
         Point result;

         double length = Length3D;
         if (length == 0) {
            Point p = new Point ();
            p.x = 1;
            p.y = 0;
            p.z = 0;
            return (p);
         }

         result.x = x / length;
         result.y = y / length;
         result.z = z / length;

         return (result);
      }

      /// <summary>
      /// Rotates this point by angle radians about an axis through the origin, building the
      /// rotation matrix from the unit quaternion (cos(angle/2), axis·sin(angle/2)). A positive
      /// angle turns counterclockwise when looking down the axis toward the origin. For example,
      /// (1, 0, 0) rotated about (0, 0, 1) by π/2 gives (0, 1, 0).
      /// </summary>
      public Point Rotate (Point axis, double angle)
      {
         Point result;

         double halfAngle = angle * 0.5;
         double cosAngle = Math.Cos (halfAngle);
         double sinAngle = Math.Sin (halfAngle);

         // The axis must be unit length for the matrix to be a pure rotation; this step is why an
         // axis of any length is accepted.
         Point normAxis = axis.Normalize3D ();

         double q0 = normAxis.x * sinAngle;
         double q1 = normAxis.y * sinAngle;
         double q2 = normAxis.z * sinAngle;

         // Pre-doubled components give the 2·q·q and 2·q·w terms of the matrix with single
         // multiplications, where w is cosAngle.
         double qx = q0 * 2;
         double qy = q1 * 2;
         double qz = q2 * 2;

         double qxc = qx * cosAngle;
         double qyc = qy * cosAngle;
         double qzc = qz * cosAngle;
         double qxq0 = qx * q0;
         double qxq1 = qx * q1;
         double qxq2 = qx * q2;
         double qyq1 = qy * q1;
         double qyq2 = qy * q2;
         double qzq2 = qz * q2;

         double m00 = 1.0 - (qzq2 + qyq1);
         double m01 = (qxq1 - qzc);
         double m02 = qyc + qxq2;

         double m10 = qzc + qxq1;
         double m11 = 1.0 - (qzq2 + qxq0);
         double m12 = qyq2 - qxc;

         double m20 = qxq2 - qyc;
         double m21 = qxc + qyq2;
         double m22 = 1.0 - (qyq1 + qxq0);

         // Multiplies the matrix by the column vector (x, y, z).
         result.x = m01 * y + m00 * x + m02 * z;
         result.y = m11 * y + m10 * x + m12 * z;
         result.z = m21 * y + m20 * x + m22 * z;

         return (result);
      }

      public static Point operator + (Point point1, Point point2)
      {
         return (point1.Add (point2));
      }

      public static Point operator - (Point point1, Point point2)
      {
         return (point1.Subtract (point2));
      }

      public static Point operator * (Point point1, double value)
      {
         Point result;

         result.x = point1.x * value;
         result.y = point1.y * value;
         result.z = point1.z * value;

         return (result);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool Equals (Point obj)
      {
         // Compares components exactly with no tolerance, so results that differ only by rounding
         // are unequal, and a NaN component makes a point unequal to itself.
         return (x == obj.x && y == obj.y && z == obj.z ? 1 : 0) != 0;
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public override bool Equals (object obj)
      {
         if (obj == null) {
            return (false);
         }
         if (obj.GetType () != typeof (Point)) {
            return (false);
         }

         return (Equals ((Point)obj));
      }

      public override string ToString ()
      {
         StringBuilder sb = new StringBuilder ();
         sb.AppendFormat ("X = {0} Y = {1} Z = {2}", x, y, z);
         return (sb.ToString ());
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static bool operator == (Point point1, Point point2)
      {
         return (point1.Equals (point2));
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static bool operator != (Point point1, Point point2)
      {
         return (!point1.Equals (point2));
      }
   }
}
