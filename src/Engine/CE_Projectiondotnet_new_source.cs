/*
 * Wraps native engine objects (a multi-geometry, legend items, a legend and three layer kinds) in
 * managed classes, and adds enum range checks and an IList adapter over a native legend item list.
 * Each wrapper's static constructor registers its create method with Factory under the native
 * class definition that NativeModule returns. create turns a non-zero native pointer into a
 * wrapper by calling init, which passes the same address down the base-class chain so that every
 * level's private rep_ holds it. The layer wrappers also keep per-class maps from native instance
 * id to wrapper, guarded by a lock. They reuse a mapped wrapper when one exists, remove themselves
 * in FinalRelease, and clear their maps through a registered clean-up handler.
 * LegendItemCollection sends each list operation to NativeEngine through its native pointer,
 * turning items into pointers on the way in and back into wrappers through Factory on the way out.
 */
namespace Daldatec.Engine
{
    /// <summary>
    /// Managed wrapper for a native multi-geometry. Its only state is the native address, which it
    /// receives through init and shares with the VectorGeometry levels above it.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class MultiGeometry : Daldatec.Engine.VectorGeometry
    {
        /// <summary>
        /// The native address at this class level. Both init and create store the pointer they were
        /// given, so this equals the address passed to create. It is hidden from debugger views.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        /// <summary>
        /// Runs once, before the type is first used. It pairs the native class definition from
        /// NativeModule.MultiGeometryClass with create in Factory's registry.
        /// </summary>
        static unsafe MultiGeometry() 
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.MultiGeometryClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Makes the same Factory registration as the static constructor: the MultiGeometry class
        /// definition paired with create.
        /// </summary>
        private static unsafe void init_Class()
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.MultiGeometryClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Builds a new wrapper for a native pointer. It does not look for an existing wrapper for
        /// the same address, so two calls with one pointer give two distinct MultiGeometry objects.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            // A zero pointer means there is no native object, so the caller gets null instead of a
            // wrapper bound to nothing.
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            MultiGeometry _this = new MultiGeometry(EngineObjectConstructor.Init);
            // Casting to CamMultiGeometry* and back to IntPtr leaves the address unchanged. After
            // these lines, p and p_CE_MarshalP1_ both hold ptr's value.
            CamMultiGeometry* p_CE_CameR1_ = (CamMultiGeometry *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            // init has to run before the wrapper is returned, because it binds the base levels to
            // the native object as well as this one.
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        /// <summary>
        /// Creates an unbound instance from the tag alone. Until init runs, no level holds a native
        /// pointer.
        /// </summary>
        protected MultiGeometry(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Hands the pointer to the base class first, then records it at this level. This method
        /// hides the base init rather than overriding it, so create's call reaches this version and
        /// base.init reaches the parent's.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Holds only a static check that a LineClipOperation value is one of its accepted members. The
    /// private constructor prevents instances.
    /// </summary>
    public sealed class LineClipOperationVerifier
    {
        private LineClipOperationVerifier()
        {
        }

        /// <summary>
        /// Returns true only for Intersection and Difference. Any other value, such as an
        /// out-of-range integer cast to the enum, returns false. The U1 marshalling makes the bool
        /// cross to native callers as a single byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool Verify( Daldatec.Engine.LineClipOperation value )
        {
            switch(value)
            {
                case Daldatec.Engine.LineClipOperation.Intersection:
                case Daldatec.Engine.LineClipOperation.Difference:
                    return true;
                default:
                    return false;
            }
        }
    }
    /// <summary>
    /// The same static-only pattern as the line verifier, applied to PolygonClipOperation.
    /// </summary>
    public sealed class PolygonClipOperationVerifier
    {
        private PolygonClipOperationVerifier()
        {
        }

        /// <summary>
        /// Accepts four members: Intersection, Difference, Union and Xor. Everything else returns
        /// false, so adding an enum member without a case here makes Verify reject it.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool Verify( Daldatec.Engine.PolygonClipOperation value )
        {
            switch(value)
            {
                case Daldatec.Engine.PolygonClipOperation.Intersection:
                case Daldatec.Engine.PolygonClipOperation.Difference:
                case Daldatec.Engine.PolygonClipOperation.Union:
                case Daldatec.Engine.PolygonClipOperation.Xor:
                    return true;
                default:
                    return false;
            }
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Has only a private constructor and no other members, so code outside the class cannot create
    /// instances.
    /// </summary>
    public class GeometryClipper
    {
        private GeometryClipper()
        {
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Base wrapper for native legend items. Each legend item subclass below routes its pointer
    /// through this class's init, so this level's rep_ ends up holding the subclass's native
    /// address.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class LegendItem : Daldatec.Engine.ResourceObject
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        /// <summary>
        /// Registers create for the native LegendItem class definition. Subclasses register their
        /// own create under their own class definitions.
        /// </summary>
        static unsafe LegendItem() 
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.LegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Repeats the static constructor's registration of create for the LegendItem class
        /// definition.
        /// </summary>
        private static unsafe void init_Class()
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.LegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Zero gives null and any other pointer gives a new LegendItem wrapper. There is no reuse
        /// of earlier wrappers, unlike the layer classes further down.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            LegendItem _this = new LegendItem(EngineObjectConstructor.Init);
            // The pointer is viewed as CamLegendItem* and converted straight back, so the stored
            // address matches ptr.
            CamLegendItem* p_CE_CameR1_ = (CamLegendItem *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        protected LegendItem(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Base level first, then the local field. Subclass init methods call this through
        /// base.init, so it runs partway through their binding.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Legend item wrapper whose native pointer type is CamLegendCustomItem. After create, its rep_
    /// and LegendItem's rep_ hold the same address.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class CustomLegendItem : Daldatec.Engine.LegendItem
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        /// <summary>
        /// Registers create under the native class definition from
        /// NativeModule.CustomLegendItemClass.
        /// </summary>
        static unsafe CustomLegendItem() 
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.CustomLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Repeats the static constructor's registration of create for the CustomLegendItem class
        /// definition.
        /// </summary>
        private static unsafe void init_Class()
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.CustomLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Zero yields null. Any other pointer yields a new CustomLegendItem bound through init at
        /// both its own level and LegendItem's.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            CustomLegendItem _this = new CustomLegendItem(EngineObjectConstructor.Init);
            CamLegendCustomItem* p_CE_CameR1_ = (CamLegendCustomItem *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        protected CustomLegendItem(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Calls LegendItem.init first, which in turn binds ResourceObject's level, and only then
        /// stores the pointer here.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Legend item wrapper whose native pointer type is CamLegendRasterItem. Construction and
    /// binding follow the same pattern as the other legend items.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class RasterLegendItem : Daldatec.Engine.LegendItem
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe RasterLegendItem() 
        {
            // Pairs the class definition from NativeModule.RasterLegendItemClass with create.
            System.IntPtr classDef = new System.IntPtr(NativeModule.RasterLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        private static unsafe void init_Class()
        {
            // Repeats the static constructor's registration of create for the RasterLegendItem
            // class definition.
            System.IntPtr classDef = new System.IntPtr(NativeModule.RasterLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Returns null for a zero pointer, otherwise a new RasterLegendItem whose levels all hold
        /// ptr's address.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            RasterLegendItem _this = new RasterLegendItem(EngineObjectConstructor.Init);
            CamLegendRasterItem* p_CE_CameR1_ = (CamLegendRasterItem *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        protected RasterLegendItem(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Binds the base chain through LegendItem.init, then stores the address at this level.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Legend item wrapper for native objects viewed as CamColorRampLegendItem.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class ColorRampLegendItem : Daldatec.Engine.LegendItem
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe ColorRampLegendItem() 
        {
            // Pairs the class definition from NativeModule.ColorRampLegendItemClass with create.
            System.IntPtr classDef = new System.IntPtr(NativeModule.ColorRampLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        private static unsafe void init_Class()
        {
            // Repeats the static constructor's registration of create for the ColorRampLegendItem
            // class definition.
            System.IntPtr classDef = new System.IntPtr(NativeModule.ColorRampLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Zero gives null. Otherwise it returns a new ColorRampLegendItem whose levels all hold
        /// ptr's address.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            ColorRampLegendItem _this = new ColorRampLegendItem(EngineObjectConstructor.Init);
            CamColorRampLegendItem* p_CE_CameR1_ = (CamColorRampLegendItem *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        protected ColorRampLegendItem(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Base levels are bound before this level's field is set.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Legend item wrapper for native objects viewed as CamLegendPointItem.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class PointLegendItem : Daldatec.Engine.LegendItem
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe PointLegendItem() 
        {
            // Pairs the class definition from NativeModule.PointLegendItemClass with create.
            System.IntPtr classDef = new System.IntPtr(NativeModule.PointLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        private static unsafe void init_Class()
        {
            // Repeats the static constructor's registration of create for the PointLegendItem
            // class definition.
            System.IntPtr classDef = new System.IntPtr(NativeModule.PointLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Zero gives null. Any other pointer produces a fresh PointLegendItem each call.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            PointLegendItem _this = new PointLegendItem(EngineObjectConstructor.Init);
            CamLegendPointItem* p_CE_CameR1_ = (CamLegendPointItem *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        protected PointLegendItem(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Binds LegendItem's level first, then records the address here.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Static-only range check for LegendLineType values.
    /// </summary>
    public sealed class LegendLineTypeVerifier
    {
        private LegendLineTypeVerifier()
        {
        }

        /// <summary>
        /// Only Straight and Curved pass. Any other value, including integers cast to the enum,
        /// returns false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool Verify( Daldatec.Engine.LegendLineType value )
        {
            switch(value)
            {
                case Daldatec.Engine.LegendLineType.Straight:
                case Daldatec.Engine.LegendLineType.Curved:
                    return true;
                default:
                    return false;
            }
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Legend item wrapper for native objects viewed as CamLegendLineItem.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class LineLegendItem : Daldatec.Engine.LegendItem
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe LineLegendItem() 
        {
            // Pairs the class definition from NativeModule.LineLegendItemClass with create.
            System.IntPtr classDef = new System.IntPtr(NativeModule.LineLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        private static unsafe void init_Class()
        {
            // Repeats the static constructor's registration of create for the LineLegendItem class
            // definition.
            System.IntPtr classDef = new System.IntPtr(NativeModule.LineLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Zero gives null. Otherwise it returns a new LineLegendItem bound at every level to ptr's
        /// address.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            LineLegendItem _this = new LineLegendItem(EngineObjectConstructor.Init);
            CamLegendLineItem* p_CE_CameR1_ = (CamLegendLineItem *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        protected LineLegendItem(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Base init runs first, then the local field is set.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Static-only range check for LegendPolygonType values.
    /// </summary>
    public sealed class LegendPolygonTypeVerifier
    {
        private LegendPolygonTypeVerifier()
        {
        }

        /// <summary>
        /// Five members pass: Rectangular, Settlement, Lake, Shore and River. Any other value
        /// returns false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool Verify( Daldatec.Engine.LegendPolygonType value )
        {
            switch(value)
            {
                case Daldatec.Engine.LegendPolygonType.Rectangular:
                case Daldatec.Engine.LegendPolygonType.Settlement:
                case Daldatec.Engine.LegendPolygonType.Lake:
                case Daldatec.Engine.LegendPolygonType.Shore:
                case Daldatec.Engine.LegendPolygonType.River:
                    return true;
                default:
                    return false;
            }
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Legend item wrapper for native objects viewed as CamLegendPolygonItem.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class PolygonLegendItem : Daldatec.Engine.LegendItem
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe PolygonLegendItem() 
        {
            // Pairs the class definition from NativeModule.PolygonLegendItemClass with create.
            System.IntPtr classDef = new System.IntPtr(NativeModule.PolygonLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        private static unsafe void init_Class()
        {
            // Repeats the static constructor's registration of create for the PolygonLegendItem
            // class definition.
            System.IntPtr classDef = new System.IntPtr(NativeModule.PolygonLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Zero gives null. Any other pointer produces a new PolygonLegendItem wrapper.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            PolygonLegendItem _this = new PolygonLegendItem(EngineObjectConstructor.Init);
            CamLegendPolygonItem* p_CE_CameR1_ = (CamLegendPolygonItem *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        protected PolygonLegendItem(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Binds LegendItem's level, then this one.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Legend item wrapper for native objects viewed as CamLegendImageItem.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class ImageLegendItem : Daldatec.Engine.LegendItem
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe ImageLegendItem() 
        {
            // Pairs the class definition from NativeModule.ImageLegendItemClass with create.
            System.IntPtr classDef = new System.IntPtr(NativeModule.ImageLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        private static unsafe void init_Class()
        {
            // Repeats the static constructor's registration of create for the ImageLegendItem
            // class definition.
            System.IntPtr classDef = new System.IntPtr(NativeModule.ImageLegendItemClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Zero gives null. Any other pointer produces a new ImageLegendItem wrapper.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            ImageLegendItem _this = new ImageLegendItem(EngineObjectConstructor.Init);
            CamLegendImageItem* p_CE_CameR1_ = (CamLegendImageItem *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        protected ImageLegendItem(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Base chain first, then the local field.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Engine
{
    [System.Diagnostics.DebuggerDisplay("Count = {Count}"), 
     Daldatec.Internal.Engine.Engine, 
     System.Diagnostics.DebuggerTypeProxy(typeof(LegendItemCollection.LegendItemCollection_DebugView))]
    public sealed partial class LegendItemCollection : 
        EngineObject,
        System.Collections.Generic.IList<Daldatec.Engine.LegendItem>
    {
        /// <summary>
        /// Native list address. Member access goes through ListRep, which refuses the access once
        /// the collection is disposed.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        /// <summary>
        /// Delegates to init_Class, so the Factory registration happens once, before the type is
        /// first used.
        /// </summary>
        static LegendItemCollection()
        {
            init_Class();
        }

        /// <summary>
        /// Pairs the class definition from NativeModule.LegendItemCollectionClass with create.
        /// </summary>
        private static unsafe void init_Class()
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.LegendItemCollectionClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Zero gives null. Unlike the item wrappers, the pointer is used without a cast to a
        /// native struct type. The address stored is still ptr's value.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            LegendItemCollection _this = new LegendItemCollection(EngineObjectConstructor.Init);
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(ptr.ToPointer());
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }

        /// <summary>
        /// Binds the EngineObject level first, then keeps the list address for ListRep.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
        
        /// <summary>
        /// Private, so instances come only from create.
        /// </summary>
        private LegendItemCollection( EngineObjectConstructor tag )
            : base( tag )
        {
        }
        
        /// <summary>
        /// The number of legend items in the native list.
        /// </summary>
        public int Count
        {
            // Queried from the native list on every read and never cached. The value can therefore
            // change between two reads if the list is modified.
            get
            {
                return NativeEngine.ListCount( ListRep );
            }
        }
        
        /// <summary>
        /// The item at index; an index outside 0..Count-1 throws ArgumentOutOfRangeException.
        /// </summary>
        public Daldatec.Engine.LegendItem this[ int index ]
        {
            // Builds a wrapper from the native pointer at index through Factory.CreateInstance on
            // each read. The cast assumes the factory returns a LegendItem or null.
            get
            {
                return (Daldatec.Engine.LegendItem)Daldatec.Internal.Engine.Factory.CreateInstance( (System.IntPtr)NativeEngine.ListGet( ListRep, index ) );
            }
            set
            {
                // A null value is stored as a zero pointer through ToItem.
                NativeEngine.ListSet( ListRep, index, ToItem( value ) );
            }
        }
        
        /// <summary>
        /// Appends by inserting at the current Count. For example, with three items the new one
        /// lands at index 3.
        /// </summary>
        public void Add( Daldatec.Engine.LegendItem item )
        {
            Insert( Count, item );
        }
        
        public void Insert( int index, Daldatec.Engine.LegendItem item )
        {
            // The item goes in as its native pointer; null goes in as zero.
            NativeEngine.ListInsert( ListRep, index, ToItem( item ) );
        }
        
        public int IndexOf( Daldatec.Engine.LegendItem item )
        {
            // Matches by native pointer, so two different wrappers over the same native item both
            // find it. A result of -1 means not found, and Contains and Remove rely on that.
            return NativeEngine.ListIndexOf( ListRep, ToItem( item ) );
        }
        
        public bool Contains( Daldatec.Engine.LegendItem item )
        {
            // True whenever the native list reports any index other than -1.
            return IndexOf( item ) != -1;
        }
        
        public bool Remove( Daldatec.Engine.LegendItem item )
        {
            // Locates the item first. Removal happens at whatever index IndexOf reports.
            int index = IndexOf( item );
            if( index == -1 )
            {
                return false;
            }
            // Removing by index here keeps one native lookup per call instead of a second search.
            RemoveAt( index );
            return true;
        }
        
        public void RemoveAt( int index )
        {
            // Index validation is left to the native list.
            NativeEngine.ListRemoveAt( ListRep, index );
        }
        
        public void Clear()
        {
            // Empties the native list. Wrappers already handed out are not touched.
            NativeEngine.ListClear( ListRep );
        }
        
        /// <summary>
        /// The list accepts insertion, removal and assignment, so IsReadOnly reports false.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// The native list; throws once the collection is disposed.
        /// </summary>
        private System.IntPtr ListRep
        {
            get
            {
                // Every list operation that passes through here checks disposal first, so a
                // disposed collection throws before reaching native code.
                if(IsDisposed)
                {
                    throw new System.ObjectDisposedException("Cannot access disposed LegendItemCollection.");
                }
                return rep_;
            }
        }
        
        /// <summary>
        /// An item as the native list holds it: its native pointer, zero for null.
        /// </summary>
        private static System.IntPtr ToItem( Daldatec.Engine.LegendItem item )
        {
            return item == null ? System.IntPtr.Zero : item.NativePointer;
        }
        
        /// <summary>
        /// Copies items into array starting at arrayIndex. Each element is a wrapper freshly built
        /// by the indexer.
        /// </summary>
        public void CopyTo( Daldatec.Engine.LegendItem[] array, int arrayIndex )
        {
            // CopyTo checks disposal directly, because the argument checks below run before any
            // ListRep access would.
            if(IsDisposed)
            {
                throw new System.ObjectDisposedException("Cannot access disposed LegendItemCollection.");
            }
            if(array == null)
            {
                throw new System.ArgumentNullException("array");
            }
            if(arrayIndex < 0)
            {
                throw new System.ArgumentOutOfRangeException("arrayIndex");
            }
            if(1 != array.Rank)
            {
                throw new System.ArgumentException("The array is not one-dimensional.", "array");
            }
            // Needs room for Count items after arrayIndex. For example, length 5 at index 2 leaves
            // 3 slots: Count 3 fits in slots 2, 3 and 4, while Count 4 throws.
            if(array.Length - arrayIndex < Count)
            {
                throw new System.ArgumentException("The array is not large enough.", "array");
            }
            
            int number_of_elements = Count;
            int i = 0; 
            // The if guard keeps the do-while from running its body on an empty list, so Count 0
            // copies nothing.
            if( i != number_of_elements ) do
            {
                // Reads through the indexer, so each element is created from the native pointer at
                // that position.
                array[i + arrayIndex] = this[i];
                ++i;
            } while ( i != number_of_elements );
        }
        
        /// <summary>
        /// Checks disposal once up front. The ListEnumerator then works against this collection.
        /// </summary>
        public System.Collections.Generic.IEnumerator<Daldatec.Engine.LegendItem> GetEnumerator()
        {
            if(IsDisposed)
            {
                throw new System.ObjectDisposedException("Cannot access disposed LegendItemCollection.");
            }
            return new Daldatec.Internal.Engine.ListEnumerator<Daldatec.Engine.LegendItem>(this);
        }
        
        /// <summary>
        /// Returns the same enumerator as the generic GetEnumerator, typed as the non-generic
        /// IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator GetEnumeratorNonGeneric()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// The explicit non-generic IEnumerable implementation forwards to GetEnumeratorNonGeneric.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorNonGeneric();
        }
        
        /// <summary>
        /// Debugger proxy that shows the items as a flat array instead of the wrapper's fields.
        /// </summary>
        internal sealed class LegendItemCollection_DebugView
        {
            private Daldatec.Engine.LegendItemCollection coll_;
            
            public LegendItemCollection_DebugView(Daldatec.Engine.LegendItemCollection coll)
            {
                this.coll_ = coll;
            }
            
            /// <summary>
            /// RootHidden makes the debugger list the array's elements directly under the
            /// collection.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.RootHidden)]
            public Daldatec.Engine.LegendItem[] Items
            {
                get
                {
                    // Sized from Count and filled by CopyTo at index 0, so the size check in
                    // CopyTo passes as long as Count does not change between the two calls.
                    Daldatec.Engine.LegendItem[] o_CE_NormalT1_ = new Daldatec.Engine.LegendItem[coll_.Count];
                    coll_.CopyTo(o_CE_NormalT1_, 0);
                    return o_CE_NormalT1_;
                }
            }

        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Wrapper for a native legend object viewed as CamLegend. It uses the same registration,
    /// create and init chain as the legend items.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class Legend : Daldatec.Engine.ResourceObject
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe Legend() 
        {
            // Pairs the class definition from NativeModule.LegendClass with create.
            System.IntPtr classDef = new System.IntPtr(NativeModule.LegendClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        private static unsafe void init_Class()
        {
            // Repeats the static constructor's registration of create for the Legend class
            // definition.
            System.IntPtr classDef = new System.IntPtr(NativeModule.LegendClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
        }
        
        /// <summary>
        /// Zero gives null. Any other pointer produces a new Legend wrapper.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }            
            
            Legend _this = new Legend(EngineObjectConstructor.Init);
            CamLegend* p_CE_CameR1_ = (CamLegend *)ptr.ToPointer();
            System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
            System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
            _this.init(p);
            _this.rep_ = p_CE_MarshalP1_;
            return _this;
        }
        
        protected Legend(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Binds the ResourceObject level first, then this level.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
        }
    }
}
namespace Daldatec.Internal.Engine
{
    /// <summary>
    /// Static-only range check for OrdinaryLayerCacheMode values.
    /// </summary>
    public sealed class OrdinaryLayerCacheModeVerifier
    {
        private OrdinaryLayerCacheModeVerifier()
        {
        }

        /// <summary>
        /// None, Static and Dynamic pass. Any other value returns false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public static bool Verify( Daldatec.Engine.OrdinaryLayerCacheMode value )
        {
            switch(value)
            {
                case Daldatec.Engine.OrdinaryLayerCacheMode.None:
                case Daldatec.Engine.OrdinaryLayerCacheMode.Static:
                case Daldatec.Engine.OrdinaryLayerCacheMode.Dynamic:
                    return true;
                default:
                    return false;
            }
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Layer wrapper that reuses the wrapper already mapped to a native layer's instance id instead
    /// of building a new one. It also restores events for each new wrapper.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class OrdinaryLayer : Daldatec.Engine.Layer
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        /// <summary>
        /// Maps native layer instance ids to wrappers. ScreenLayer and LegendLayer wrappers are
        /// added here too, because their init chains reach this class's init.
        /// </summary>
        private static Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.OrdinaryLayer> instances_;
        /// <summary>
        /// Registered clean-up handler. It empties the map without touching the wrappers.
        /// </summary>
        private static void CleanUp()
        {
            instances_.Clear();
        }

        static OrdinaryLayer()
        {
            // Runs init_Class once, which builds the map and registers it for clean-up.
            init_Class();
        }
        private static unsafe void init_Class()
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.OrdinaryLayerClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
            // The null check creates the map and registers CleanUp only once, even if init_Class
            // runs again.
            if(instances_ == null)
            {
                instances_ = new Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.OrdinaryLayer>();
                Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
            }
        }
        
        /// <summary>
        /// Returns the wrapper for a native layer. It reuses one already in the map for the layer's
        /// instance id, otherwise builds and records a new one. A zero pointer gives null.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }

            Daldatec.Engine.OrdinaryLayer _this = null;
            CamOrdinaryLayer* p_CE_CameR1_ = (CamOrdinaryLayer*)ptr.ToPointer();
            Daldatec.Engine.OrdinaryLayer decl_IsNull__0_this = null;
            // The lookup and the insertion done by init happen under one lock, so concurrent
            // create calls for the same layer do not each build their own wrapper.
            lock(instances_.SyncObject)
            {
                // The key is the native layer's instance id, not the pointer value.
                ulong instanceId = NativeModule.LayerInstanceId((CamLayer *)p_CE_CameR1_);
                decl_IsNull__0_this = null;
                instances_.TryGetInstance(instanceId, out decl_IsNull__0_this);
                // A hit returns the existing wrapper from inside the lock. Event restoration and
                // init are skipped because that wrapper is already bound.
                if( decl_IsNull__0_this != null )
                {
                    return decl_IsNull__0_this;
                }
                
                _this = new Daldatec.Engine.OrdinaryLayer(EngineObjectConstructor.Init);
                System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
                System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
                // init adds the new wrapper to the map before the lock is released.
                _this.init(p);
                // A virtual call, so a subclass override runs. Every override shown ends in this
                // class's LayerEvents.RestoreEvents.
                _this.RestoreEvents(instanceId);
            }
            return _this;
        }
        
        protected OrdinaryLayer(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Binds the base Layer level, stores the address, then records this wrapper under the
        /// layer's instance id. When reached from OrdinaryLayer.create, the lock is still held.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
            instances_.Add(NativeModule.LayerInstanceId((CamLayer*)rep.ToPointer()), this);
        }
        
        /// <summary>
        /// Reads the instance id back from the native layer through rep_ and removes that entry
        /// from this class's map.
        /// </summary>
        protected override unsafe void FinalRelease()
        {
            instances_.Remove(NativeModule.LayerInstanceId((CamLayer*)((System.IntPtr)this.rep_).ToPointer()));
        }
        
        /// <summary>
        /// Hands the instance id and this wrapper to LayerEvents.RestoreEvents.
        /// </summary>
        protected override void RestoreEvents( ulong instanceId )
        {
            LayerEvents.RestoreEvents(instanceId, this);
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Screen layer wrapper. It keeps its own instance map in addition to OrdinaryLayer's, and a
    /// ScreenLayer wrapper sits in both under the same id.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class ScreenLayer : Daldatec.Engine.OrdinaryLayer
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        /// <summary>
        /// Wrappers keyed by native instance id, guarded by this map's own SyncObject.
        /// </summary>
        private static Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.ScreenLayer> instances_;
        /// <summary>
        /// Registered clean-up handler that empties this class's map.
        /// </summary>
        private static void CleanUp()
        {
            instances_.Clear();
        }

        static ScreenLayer()
        {
            // Runs init_Class once, which registers create, builds the map and registers clean-up.
            init_Class();
        }
        private static unsafe void init_Class()
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.ScreenLayerClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
            // Builds the map and registers CleanUp only on the first pass.
            if(instances_ == null)
            {
                instances_ = new Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.ScreenLayer>();
                Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
            }
        }
        
        /// <summary>
        /// Same lookup-or-create pattern as OrdinaryLayer.create, using this class's map and lock.
        /// A hit returns the existing wrapper unchanged.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }

            Daldatec.Engine.ScreenLayer _this = null;
            CamScreenLayer* p_CE_CameR1_ = (CamScreenLayer*)ptr.ToPointer();
            Daldatec.Engine.ScreenLayer decl_IsNull__0_this = null;
            // This is the ScreenLayer map's lock. The insertion into OrdinaryLayer's map, done by
            // base.init, happens while only this lock is held.
            lock(instances_.SyncObject)
            {
                ulong instanceId = NativeModule.LayerInstanceId((CamLayer *)p_CE_CameR1_);
                decl_IsNull__0_this = null;
                instances_.TryGetInstance(instanceId, out decl_IsNull__0_this);
                if( decl_IsNull__0_this != null )
                {
                    return decl_IsNull__0_this;
                }
                
                _this = new Daldatec.Engine.ScreenLayer(EngineObjectConstructor.Init);
                System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
                System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
                // The init chain adds the wrapper to OrdinaryLayer's map first, then to this
                // class's map.
                _this.init(p);
                _this.RestoreEvents(instanceId);
            }
            return _this;
        }
        
        protected ScreenLayer(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Through base.init, the wrapper is recorded in OrdinaryLayer's map before this level
        /// stores rep_ and adds its own entry.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
            instances_.Add(NativeModule.LayerInstanceId((CamLayer*)rep.ToPointer()), this);
        }
        
        /// <summary>
        /// Removes this class's entry first, then lets OrdinaryLayer remove its own. Both use the
        /// instance id read from the native layer.
        /// </summary>
        protected override unsafe void FinalRelease()
        {
            instances_.Remove(NativeModule.LayerInstanceId((CamLayer*)((System.IntPtr)this.rep_).ToPointer()));
            base.FinalRelease();
        }
        
        /// <summary>
        /// Adds nothing of its own and defers to OrdinaryLayer's event restoration.
        /// </summary>
        protected override void RestoreEvents( ulong instanceId )
        {
            base.RestoreEvents(instanceId);
        }
    }
}
namespace Daldatec.Engine
{
    /// <summary>
    /// Legend layer wrapper. Each instance is recorded under one instance id in three maps:
    /// LegendLayer's, ScreenLayer's and OrdinaryLayer's.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class LegendLayer : Daldatec.Engine.ScreenLayer
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        /// <summary>
        /// Wrappers keyed by native instance id for this class, guarded by the map's SyncObject.
        /// </summary>
        private static Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.LegendLayer> instances_;
        /// <summary>
        /// Registered clean-up handler that empties this class's map.
        /// </summary>
        private static void CleanUp()
        {
            instances_.Clear();
        }

        static LegendLayer()
        {
            // Runs init_Class once, which registers create, builds the map and registers clean-up.
            init_Class();
        }
        private static unsafe void init_Class()
        {
            System.IntPtr classDef = new System.IntPtr(NativeModule.LegendLayerClass());
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback( 
                classDef,
                new Daldatec.Internal.Engine.CreateInstanceCallback(create));
            // Builds the map and registers CleanUp only on the first pass.
            if(instances_ == null)
            {
                instances_ = new Daldatec.Internal.Engine.InstanceMap<Daldatec.Engine.LegendLayer>();
                Daldatec.Internal.Engine.Api.RegisterForCleanUp(new Daldatec.Internal.Engine.CleanUpHandler(CleanUp));
            }
        }
        
        /// <summary>
        /// Lookup-or-create under this class's lock. A zero pointer gives null, and a mapped id
        /// returns the existing LegendLayer.
        /// </summary>
        internal static unsafe EngineObject create( System.IntPtr ptr )
        {
            if( ptr == System.IntPtr.Zero )
            {
                return null;
            }

            Daldatec.Engine.LegendLayer _this = null;
            CamLegendLayer* p_CE_CameR1_ = (CamLegendLayer*)ptr.ToPointer();
            Daldatec.Engine.LegendLayer decl_IsNull__0_this = null;
            lock(instances_.SyncObject)
            {
                ulong instanceId = NativeModule.LayerInstanceId((CamLayer *)p_CE_CameR1_);
                decl_IsNull__0_this = null;
                instances_.TryGetInstance(instanceId, out decl_IsNull__0_this);
                if( decl_IsNull__0_this != null )
                {
                    return decl_IsNull__0_this;
                }
                
                _this = new Daldatec.Engine.LegendLayer(EngineObjectConstructor.Init);
                System.IntPtr p_CE_MarshalP1_ = new System.IntPtr(p_CE_CameR1_);
                System.IntPtr p = new System.IntPtr(p_CE_MarshalP1_.ToPointer());
                // The chain fills OrdinaryLayer's map, then ScreenLayer's, then this class's, all
                // under the same instance id.
                _this.init(p);
                // Dispatches to this override, which passes through ScreenLayer to OrdinaryLayer's
                // LayerEvents call.
                _this.RestoreEvents(instanceId);
            }
            return _this;
        }
        
        protected LegendLayer(EngineObjectConstructor c) : base(c) 
        {
        }
        
        /// <summary>
        /// Binds ScreenLayer's level, which binds OrdinaryLayer's, before storing rep_ and adding
        /// the entry to this class's map.
        /// </summary>
        protected unsafe void init( System.IntPtr rep )
        {
            System.IntPtr p = new System.IntPtr(rep.ToPointer());
            base.init(p);
            this.rep_ = rep;
            instances_.Add(NativeModule.LayerInstanceId((CamLayer*)rep.ToPointer()), this);
        }
        
        /// <summary>
        /// Removes entries in the reverse of insertion order: this class's map, then ScreenLayer's
        /// through base.FinalRelease, then OrdinaryLayer's.
        /// </summary>
        protected override unsafe void FinalRelease()
        {
            instances_.Remove(NativeModule.LayerInstanceId((CamLayer*)((System.IntPtr)this.rep_).ToPointer()));
            base.FinalRelease();
        }
        
        /// <summary>
        /// Adds nothing and forwards to ScreenLayer, which forwards to OrdinaryLayer.
        /// </summary>
        protected override void RestoreEvents( ulong instanceId )
        {
            base.RestoreEvents(instanceId);
        }
    }
}
