/*
 * Rectangle is an immutable axis-aligned box in the XY plane, stored as min and max bounds. It
 * offers tests for overlap and containment and operations that clip or grow the box. Nothing
 * enforces min <= max, so callers must pass ordered bounds; otherwise Width and Height go
 * negative. The plain variants treat shared edges as touching, and the Strictly variants treat
 * them as apart.
 */
using System;
using System.Text;

namespace Daldatec.Engine
{
   public struct Rectangle : IEquatable<Rectangle>
   {
      private double xmin;
      private double xmax;
      private double ymin;
      private double ymax;

      /// <summary>
      /// Arguments come as xmin, ymin, xmax, ymax, which differs from the field order.
      /// </summary>
      public Rectangle (double xmin, double ymin, double xmax, double ymax)
      {
         this.xmin = xmin;
         this.xmax = xmax;
         this.ymin = ymin;
         this.ymax = ymax;
      }

      public double XMin {
         get {
            return (xmin);
         }
      }

      public double YMin {
         get {
            return (ymin);
         }
      }

      public double XMax {
         get {
            return (xmax);
         }
      }

      public double YMax {
         get {
            return (ymax);
         }
      }

      public double Width {
         get {
            return (xmax - xmin);
         }
      }

      public double Height {
         get {
            return (ymax - ymin);
         }
      }

      /// <summary>
      /// Midpoint as a Point with Z 0; for Infinite it is (0, 0) because the opposite extremes
      /// cancel.
      /// </summary>
      public Point Center {
         get {
            Point point = new Point ((xmax + xmin) * 0.5, (ymax + ymin) * 0.5);
            return (point);
         }
      }

      /// <summary>
      /// All four bounds are 0, so this is a degenerate box at the origin that still overlaps any
      /// rectangle containing the origin.
      /// </summary>
      public static Rectangle Empty {
         get {
            Rectangle rect;
            rect = new Rectangle ();
            return (rect);
         }
      }

      /// <summary>
      /// Bounds are the most extreme finite doubles, so Width and Height overflow to positive
      /// infinity.
      /// </summary>
      public static Rectangle Infinite {
         get {
            Rectangle rect;
            rect.xmin = double.MinValue;
            rect.xmax = double.MaxValue;
            rect.ymin = double.MinValue;
            rect.ymax = double.MaxValue;
            return (rect);
         }
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool Overlap (Rectangle rectangle)
      {
         // Two boxes are apart only if one lies wholly beyond the other on some axis, so touching
         // edges count as overlap, for example x ranges [0, 1] and [1, 2].
         return (!(rectangle.xmax < xmin || rectangle.xmin > xmax ||
                  rectangle.ymax < ymin || rectangle.ymin > ymax));
      }

      [Obsolete ("Do not call this method, use Overlap instead.")]
      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool Overlaps (Rectangle rectangle)
      {
         return (Overlap (rectangle));
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool StrictlyOverlap (Rectangle rectangle)
      {

         // With <= and >=, the same touching ranges [0, 1] and [1, 2] do not overlap.
         return (!(rectangle.xmax <= xmin || rectangle.xmin >= xmax ||
                  rectangle.ymax <= ymin || rectangle.ymin >= ymax));
      }

      [Obsolete ("Do not call this method, use StrictlyOverlap instead.")]
      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool StrictlyOverlaps (Rectangle rectangle)
      {
         return (StrictlyOverlap (rectangle));
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool Inside (Point point)
      {
         // Points on the boundary count as inside, and Z is ignored.
         if (point.X >= xmin && point.X <= xmax && point.Y >= ymin && point.Y <= ymax) {
            return (true);
         } else {
            return (false);
         }
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool StrictlyInside (Point point)
      {
         // Boundary points count as outside here.
         if (point.X > xmin && point.X < xmax && point.Y > ymin && point.Y < ymax) {
            return (true);
         } else {
            return (false);
         }
      }

      public Rectangle ClipBy (Rectangle rectangle)
      {
         Rectangle result;
         double cmax;
         double cmin;

         // Disjoint rectangles give the all-zero rectangle, the same as Empty. Rectangles that
         // share only an edge give a zero-width or zero-height result.
         if (Overlap (rectangle) == false) {
            result = new Rectangle ();
            return (result);
         }

         // The intersection takes the larger minimum and the smaller maximum on each axis, with
         // cmax holding the y minimum. For example, (0, 0, 4, 4) clipped by (2, 1, 6, 3) gives (2,
         // 1, 4, 3).
         cmin = Math.Max (xmin, rectangle.xmin);
         cmax = Math.Max (ymin, rectangle.ymin);

         result.xmin = cmin;
         result.xmax = (Math.Min (xmax, rectangle.xmax));
         result.ymin = cmax;
         result.ymax = (Math.Min (ymax, rectangle.ymax));

         return (result);
      }

      /// <summary>
      /// Grows each side by x horizontally and y vertically, so the width grows by 2x. Negative
      /// values shrink the box and can leave min above max.
      /// </summary>
      public Rectangle Extend (double x, double y)
      {
         Rectangle result;

         // Do not normalize in case the rectangle is empty.
         result.xmin = xmin - x;
         result.xmax = xmax + x;
         result.ymin = ymin - y;
         result.ymax = ymax + y;

         return (result);
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public bool Equals (Rectangle obj)
      {
         // Compares all four bounds exactly, without tolerance.
         return (xmin == obj.xmin && ymin == obj.ymin && xmax == obj.xmax && ymax == obj.ymax ? 1 : 0) != 0;
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public override bool Equals (object obj)
      {
         if (obj == null) {
            return (false);
         }
         if (obj.GetType () != typeof (Rectangle)) {
            return (false);
         }
         return (Equals ((Rectangle)obj));
      }

      public override string ToString ()
      {
         StringBuilder sb = new StringBuilder ();
         sb.AppendFormat ("XMin = {0} YMin = {1} XMax = {2} YMax = {3}", xmin, ymin, xmax, ymax);
         return (sb.ToString ());
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static bool operator == (Rectangle x, Rectangle y)
      {
         return (x.Equals (y));
      }

      [return: System.Runtime.InteropServices.MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
      public static bool operator != (Rectangle x, Rectangle y)
      {
         var rect = x;
         return (!rect.Equals (y));
      }
   }
}
