/*
 * Wraps a native sun position object for managed code. On first use of the type, the static
 * constructor registers create with the factory under the native type id. create returns null for
 * a zero pointer and otherwise builds a fresh wrapper, so two calls with one pointer give two
 * distinct objects.
 */
namespace Daldatec.Engine {
    
    
    /// <summary>
    /// Structure with sun posisition
    /// </summary>
    [Daldatec.Internal.Engine.Engine()]
    public partial class SunPosition : EngineObject {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe SunPosition() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.SunPosition.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        private static unsafe void init_Class() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.SunPosition.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        internal static unsafe EngineObject create(System.IntPtr ptr) {
            if ((ptr == System.IntPtr.Zero)) {
                return null;
            }
            SunPosition newInstance;
            System.IntPtr parentRep_;
            System.IntPtr currentPtr_;
            System.IntPtr rep_;
            // The cast to CamSunPosition* changes only the pointer type. rep_, currentPtr_ and
            // parentRep_ all carry the same address as ptr.
            Daldatec.Internal.Engine.dotnet_engine.CamSunPosition* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamSunPosition*)(ptr.ToPointer()));
            newInstance = new SunPosition(Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            rep_ = ((System.IntPtr)(cpptr));
            currentPtr_ = rep_;
            parentRep_ = new System.IntPtr(currentPtr_.ToPointer());
            newInstance.init(parentRep_);
            newInstance.rep_ = rep_;
            return newInstance;
        }
        
        protected SunPosition(EngineObject.EngineObjectConstructor a) : base(a) {
        }
        
        /// <summary>
        /// Passes the pointer up to EngineObject.init first, then keeps it in this class's private
        /// rep_.
        /// </summary>
        protected unsafe void init(System.IntPtr rep) {
            System.IntPtr parentRep_ = new System.IntPtr(rep.ToPointer());
            base.init(parentRep_);
            rep_ = rep;
        }
    }
}
