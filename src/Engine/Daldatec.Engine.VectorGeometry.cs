/*
 * Wraps native vector geometry in a managed type that sits between Geometry and PointGeometry.
 * Static construction registers create for the vector geometry type id, so the factory maps
 * pointers of that type to VectorGeometry. create returns null for a zero pointer and otherwise
 * returns a new wrapper on every call.
 */
namespace Daldatec.Engine {
    /// <summary>
    /// This class represent a piece of vector geometry.
    /// </summary>
    [Daldatec.Internal.Engine.Engine()]
    public class VectorGeometry : Geometry {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe VectorGeometry() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.VectorGeometry.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        private static unsafe void init_Class() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.VectorGeometry.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        /// <summary>
        /// The Init-marked constructor builds an empty wrapper. init then hands the address to
        /// Geometry.init and stores it in this level's private rep_, which is a separate field from
        /// Geometry's and PointGeometry's fields of the same name.
        /// </summary>
        internal static unsafe EngineObject create(System.IntPtr ptr) {
            if ((ptr == System.IntPtr.Zero)) {
                return null;
            }
            VectorGeometry newInstance;
            System.IntPtr parentRep_;
            System.IntPtr currentPtr_;
            System.IntPtr rep_;
            Daldatec.Internal.Engine.dotnet_engine.CamVectorGeometry* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamVectorGeometry*)(ptr.ToPointer()));
            newInstance = new VectorGeometry(Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            rep_ = ((System.IntPtr)(cpptr));
            currentPtr_ = rep_;
            parentRep_ = new System.IntPtr(currentPtr_.ToPointer());
            newInstance.init(parentRep_);
            newInstance.rep_ = rep_;
            return newInstance;
        }
        
        protected VectorGeometry(EngineObject.EngineObjectConstructor a) : 
                base(a) {
        }
        
        protected unsafe void init(System.IntPtr rep) {
            System.IntPtr parentRep_ = new System.IntPtr(rep.ToPointer());
            base.init(parentRep_);
            rep_ = rep;
        }
    }
}
