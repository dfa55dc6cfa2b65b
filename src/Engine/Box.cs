/*
 * Models an axis-aligned box as a Rectangle for X and Y plus its own zmin/zmax pair, and answers
 * containment and overlap questions against points and other boxes. The X and Y queries are passed
 * to the wrapped rectangle, while Z is handled here, so X and Y bounds follow whatever the
 * Rectangle type stores. Inside and Overlap count boundaries as included, and their Strictly
 * variants exclude them. Equality compares the rectangle and both Z bounds exactly.
 */
using System;

namespace Daldatec.Engine
{
    /// <summary>
    /// Axis-aligned 3D box: an XY rectangle plus a Z range. A default Box has all bounds zero and
    /// zero volume.
    /// </summary>
    public struct Box : IEquatable<Box>
    {
        private Rectangle rectangle;
        private Double zmin;
        private Double zmax;

        /// <summary>
        /// No check orders the Z bounds. A zmin larger than zmax is stored as given, which makes
        /// Depth negative and means no point can pass Inside on Z.
        /// </summary>
        public Box(Double xmin, Double ymin, Double zmin, Double xmax, Double ymax, Double zmax)
        {
            this.rectangle = new Rectangle(xmin, ymin, xmax, ymax);
            this.zmin = zmin;
            this.zmax = zmax;
        }

        /// <summary>
        /// X and Y come from the rectangle's center, and Z is the midpoint of the stored bounds:
        /// zmin 2 and zmax 6 give Z 4.
        /// </summary>
        public Point Center
        {
            get
            {
                Point center = rectangle.Center;
                return new Point(center.X, center.Y, (zmin + zmax) * 0.5);
            }
        }
        public Double Depth
        {
            get
            {
                return zmax - zmin;
            }
        }
        public Double Height
        {
            get
            {
                return rectangle.Height;
            }
        }
        public Double Width
        {
            get
            {
                return rectangle.Width;
            }
        }
        public Double XMax
        {
            get
            {
                return rectangle.XMax;
            }
        }
        public Double XMin
        {
            get
            {
                return rectangle.XMin;
            }
        }
        public Double YMax
        {
            get
            {
                return rectangle.YMax;
            }
        }
        public Double YMin
        {
            get
            {
                return rectangle.YMin;
            }
        }
        public Double ZMax
        {
            get
            {
                return zmax;
            }
        }
        public Double ZMin
        {
            get
            {
                return zmin;
            }
        }
        /// <summary>
        /// Closed test on all three axes. With bounds 0..10 on each axis, the point (10, 5, 5)
        /// counts as inside, because equality passes every comparison.
        /// </summary>
        public Boolean Inside(Point point)
        {
            if(point.X >= this.rectangle.XMin) 
            {
                if(point.X <= this.rectangle.XMax) 
                {
                    if(point.Y >= this.rectangle.YMin) 
                    {
                        if(point.Y <= this.rectangle.YMax) 
                        {
                            if(point.Z >= this.zmin) 
                            {
                                if(point.Z <= this.zmax) 
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Two boxes overlap when, on every axis, each one's max reaches the other's min. Equal
        /// values count, so boxes spanning 0..1 and 1..2 in X touch at a face and overlap here but
        /// not in StrictlyOverlap.
        /// </summary>
        public Boolean Overlap(Box box)
        {
            if(box.rectangle.XMax >= this.rectangle.XMin) 
            {
                if(box.rectangle.XMin <= this.rectangle.XMax) 
                {
                    if(box.rectangle.YMax >= this.rectangle.YMin) 
                    {
                        if(box.rectangle.YMin <= this.rectangle.YMax) 
                        {
                            if((box.zmax >= this.zmin) &&
                               (box.zmin <= this.zmax)) 
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;        
        }
        /// <summary>
        /// Open counterpart of Inside: the point (10, 5, 5) against bounds 0..10 returns false here
        /// because its X equals XMax.
        /// </summary>
        public Boolean StrictlyInside(Point point)
        {
            if(point.X > this.rectangle.XMin) 
            {
                if(point.X < this.rectangle.XMax) 
                {
                    if(point.Y > this.rectangle.YMin) 
                    {
                        if(point.Y < this.rectangle.YMax) 
                        {
                            if(point.Z > this.zmin) 
                            {
                                if(point.Z < this.zmax) 
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Same per-axis test as Overlap with strict comparisons, so boxes that only share a face,
        /// edge or corner return false.
        /// </summary>
        public Boolean StrictlyOverlap(Box box)
        {
            if(box.rectangle.XMax > this.rectangle.XMin) 
            {
                if(box.rectangle.XMin < this.rectangle.XMax) 
                {
                    if(box.rectangle.YMax > this.rectangle.YMin) 
                    {
                        if(box.rectangle.YMin < this.rectangle.YMax) 
                        {
                            if((box.zmax > this.zmin) &&
                               (box.zmin < this.zmax)) 
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Each Z bound is compared with exact floating equality, so a NaN bound makes a box
        /// unequal even to itself. X and Y equality is whatever Rectangle.Equals decides.
        /// </summary>
        public Boolean Equals(Box obj)
        {
            if((rectangle.Equals(obj.rectangle)) &&
               (zmin == obj.zmin) &&
               (zmax == obj.zmax))
            {
                return true;
            }else
            {
                return false;
            }
        }
        /// <summary>
        /// Only a boxed Box can match. Null and any other type return false before the cast is
        /// reached.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if(obj == null) 
            {
                return false; 
            }
            if(!(obj.GetType() == typeof(Daldatec.Engine.Box))) 
            {
                return false; 
            }

            return this.Equals((Daldatec.Engine.Box)obj);
        }
        // Suppress warning about no implementation of GetHashCode()
        #pragma warning disable 0661
        public static Boolean operator==(Box x, Box y)
        {
            // Both operators delegate to Equals(Box), so == and != follow the same exact
            // comparison.
            return x.Equals(y);
        }
        public static Boolean operator!=(Box x, Box y)
        {
            return !x.Equals(y);
        }
        #pragma warning restore 0661
    }
}
