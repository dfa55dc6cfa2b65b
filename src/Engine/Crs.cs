using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Represents a Coordinate Reference System (CRS) that defines how the two-dimensional, projected coordinates are referenced
    /// to the earth.
    /// </summary>
    /// <digest>Refers how the two-dimensional, projected coordinates are referenced to a CRS.</digest>
    [Daldatec.Internal.Engine.Engine]
    public class Crs : ResourceObject
    {
        /// <summary>
        /// Native pointer to the engine CRS object, kept beside the one the resource base class
        /// holds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        /// <summary>
        /// Registers the create instance function for "CECrs".
        /// </summary>
        /// <digest>
        /// Registers the create instance function for "CECrs".
        /// </digest>
        static Crs()
        {
            // Registration lives in init_Class, so the static constructor and any later call do
            // the same work.
            init_Class();
        }
        
        private static void init_Class()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CECrs_GetType(), create);
            }
        }
        
        /// <remarks>
        /// 
        /// <para>Notice! This method is not meant to be used by the customer.</para>
        /// 
        /// </remarks>
        internal static EngineObject create(System.IntPtr ptr)
        {
            // A null native pointer yields null instead of a Crs wrapper.
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            unsafe
            {
                CamCrs* p = (CamCrs*)ptr.ToPointer();
                // The Init tag builds the wrapper with no pointer, and the pointer is attached in
                // the next steps.
                Crs ret = new Crs(EngineObject.EngineObjectConstructor.Init);
                System.IntPtr rep = (IntPtr)p;
                System.IntPtr q = rep;
                ((ResourceObject)ret).init(q);
                ret.rep_ = rep;
                return ret;
            }
        }
        
        /// <summary>
        /// Notice! Internal routine, not to be used by applications.
        /// </summary>
        protected Crs(EngineObject.EngineObjectConstructor tag) : base(tag)
        {
        }
        
        /// <summary>
        /// Notice! Internal routine, not to be used by applications.
        /// </summary>
        protected void init(System.IntPtr rep)
        {
            unsafe
            {
                // The base class takes the pointer before this class keeps its own copy.
                base.init(new System.IntPtr(rep.ToPointer()));
                rep_ = rep;
            }
        }
        #region Properties
        
        /// <summary>
        /// Gets the ETRS-LCC.
        /// </summary>
        /// <value>
        /// Gets the ETRS-LCC.
        /// </value>
        public static Crs EtrsLcc
        {
            get
            {
                // Each predefined CRS is fetched through CrsProps on every access rather than
                // cached here.
                return CrsProps.Get_etrsLcc();
            }
        }
        
        /// <summary>
        /// Special CRS representing a non-georeferenced logical coordinate system on the screen.
        /// </summary>
        /// <value>
        /// Special CRS representing a non-georeferenced logical coordinate system on the screen.
        /// </value>
        public static Crs NonGeoreferenced
        {
            get
            {
                return CrsProps.Get_nonGeoreferenced();
            }
        }
        
        /// <summary>
        /// Gets the screen coordinate system CRS.
        /// </summary>
        /// <value>
        /// Gets the screen coordinate system CRS.
        /// </value>
        public static Crs ScreenCoordinateSystem
        {
            get
            {
                return CrsProps.Get_screenCoordinateSystem();
            }
        }
        
        /// <summary>
        /// Get the wgs84LongLat CRS.
        /// </summary>
        /// <value>
        /// Gets the WGS84 long-lat CRS.
        /// </value>
        public static Crs Wgs84LongLat
        {
            get
            {
                return CrsProps.Get_wgs84LongLat();
            }
        }
        
        /// <summary>
        /// Get the WGS84 Mercator CRS.
        /// </summary>
        /// <value>
        /// Gets the WGS84 Mercator CRS.
        /// </value>
        public static Crs Wgs84MercatorEllipsoid
        {
            get
            {
                return CrsProps.Get_wgs84MercatorEllipsoid();
            }
        }
        
        /// <summary>
        /// Gets the WGS84 Mercator CRS.
        /// </summary>
        /// <value>
        /// Gets the WGS84 Mercator CRS.
        /// </value>
        public static Crs Wgs84MercatorWeb
        {
            get
            {
                return CrsProps.Get_wgs84MercatorWeb();
            }
        }
        
        /// <summary>
        /// Gets the WGS84 Universal Polar Stereographic North CRS.
        /// </summary>
        /// <value>
        /// Gets the WGS84 Universal Polar Stereographic North CRS.
        /// </value>
        public static Crs Wgs84UpsNorth
        {
            get
            {
                return CrsProps.Get_wgs84UpsNorth();
            }
        }
        
        /// <summary>
        /// Gets the WGS84 Universal Polar Stereographic South CRS.
        /// </summary>
        /// <value>
        /// Gets the WGS84 Universal Polar Stereographic South CRS.
        /// </value>
        public static Crs Wgs84UpsSouth
        {
            get
            {
                return CrsProps.Get_wgs84UpsSouth();
            }
        }
        #endregion
    }
}
