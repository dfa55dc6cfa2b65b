/*
 * Gives the native point geometry type a managed wrapper that sits below VectorGeometry. Static
 * construction registers create with the factory under this type's native id, so the factory maps
 * pointers of that type to PointGeometry. create casts a non-zero pointer, builds the wrapper
 * through the Init-marked constructor and calls init. That init runs VectorGeometry.init,
 * Geometry.init and EngineObject.init in turn before storing the pointer here.
 */
namespace Daldatec.Engine {
    using System;
    
    
    /// <summary>
    /// This class represent a set of points.
    /// </summary>
    [Daldatec.Internal.Engine.Engine()]
    public class PointGeometry : VectorGeometry {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe PointGeometry() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.PointGeometry.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        private static unsafe void init_Class() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.PointGeometry.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        internal static unsafe EngineObject create(System.IntPtr ptr) {
            if ((ptr == System.IntPtr.Zero)) {
                return null;
            }
            PointGeometry newInstance;
            System.IntPtr parentRep_;
            System.IntPtr currentPtr_;
            System.IntPtr rep_;
            Daldatec.Internal.Engine.dotnet_engine.CamPointGeometry* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamPointGeometry*)(ptr.ToPointer()));
            newInstance = new PointGeometry(Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            rep_ = ((System.IntPtr)(cpptr));
            currentPtr_ = rep_;
            parentRep_ = new System.IntPtr(currentPtr_.ToPointer());
            newInstance.init(parentRep_);
            newInstance.rep_ = rep_;
            return newInstance;
        }
        
        protected PointGeometry(EngineObject.EngineObjectConstructor a) : 
                base(a) {
        }
        
        /// <summary>
        /// This hides the base init rather than overriding it. Each level in the chain keeps the
        /// same address in its own private rep_, so each class reads the native object from its own
        /// field.
        /// </summary>
        protected unsafe void init(System.IntPtr rep) {
            System.IntPtr parentRep_ = new System.IntPtr(rep.ToPointer());
            base.init(parentRep_);
            rep_ = rep;
        }
    }
}
