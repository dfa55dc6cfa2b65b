/*
 * Gives native geometry objects a managed Geometry wrapper that the engine's factory can build
 * from a raw pointer. The static constructor registers create under the native geometry type id.
 * create turns a non-zero pointer into a new wrapper, and init passes that pointer to
 * EngineObject.init before keeping its own copy in rep_. No instance map is kept, so two create
 * calls with one pointer give two separate wrappers.
 */
namespace Daldatec.Engine {
    
    
    /// <summary>
    /// This is the main interface for Geometry Objects.
    /// The class it self doesnt know anything about the implementation of shape.
    /// </summary>
    [Daldatec.Internal.Engine.Engine()]
    public partial class Geometry : EngineObject {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe Geometry() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.Geometry.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        private static unsafe void init_Class() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.Geometry.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        /// <summary>
        /// A zero pointer gives null. Otherwise rep_, currentPtr_ and parentRep_ all hold ptr's
        /// address, so the wrapper's rep_ ends equal to ptr.
        /// </summary>
        internal static unsafe EngineObject create(System.IntPtr ptr) {
            if ((ptr == System.IntPtr.Zero)) {
                return null;
            }
            Geometry newInstance;
            System.IntPtr parentRep_;
            System.IntPtr currentPtr_;
            System.IntPtr rep_;
            Daldatec.Internal.Engine.dotnet_engine.CamGeometry* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamGeometry*)(ptr.ToPointer()));
            newInstance = new Geometry(Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            rep_ = ((System.IntPtr)(cpptr));
            currentPtr_ = rep_;
            parentRep_ = new System.IntPtr(currentPtr_.ToPointer());
            newInstance.init(parentRep_);
            newInstance.rep_ = rep_;
            return newInstance;
        }
        
        protected Geometry(EngineObject.EngineObjectConstructor a) : 
                base(a) {
        }
        
        protected unsafe void init(System.IntPtr rep) {
            System.IntPtr parentRep_ = new System.IntPtr(rep.ToPointer());
            base.init(parentRep_);
            rep_ = rep;
        }
    }
}
