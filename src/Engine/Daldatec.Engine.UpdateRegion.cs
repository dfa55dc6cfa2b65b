/*
 * Gives the native update region a managed wrapper. The static constructor registers create with
 * the factory under the native type id. create maps a zero pointer to null and otherwise builds a
 * new wrapper through the Init-marked constructor and init. Because no instance map is used,
 * separate create calls for one native region give separate wrappers.
 */
namespace Daldatec.Engine {
    [Daldatec.Internal.Engine.Engine()]
    public partial class UpdateRegion : EngineObject {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        static unsafe UpdateRegion() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.UpdateRegion.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        /// <summary>
        /// Repeats the static constructor's registration with the same type id and callback.
        /// </summary>
        private static unsafe void init_Class() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.UpdateRegion.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
        }
        
        internal static unsafe EngineObject create(System.IntPtr ptr) {
            if ((ptr == System.IntPtr.Zero)) {
                return null;
            }
            UpdateRegion newInstance;
            System.IntPtr parentRep_;
            System.IntPtr currentPtr_;
            System.IntPtr rep_;
            Daldatec.Internal.Engine.dotnet_engine.CamUpdateRegion* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamUpdateRegion*)(ptr.ToPointer()));
            // The Init-marked constructor takes no pointer, so the wrapper has none until init
            // runs.
            newInstance = new UpdateRegion(Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
            rep_ = ((System.IntPtr)(cpptr));
            currentPtr_ = rep_;
            parentRep_ = new System.IntPtr(currentPtr_.ToPointer());
            newInstance.init(parentRep_);
            newInstance.rep_ = rep_;
            return newInstance;
        }
        
        protected UpdateRegion(EngineObject.EngineObjectConstructor a) : base(a) {
        }
        
        /// <summary>
        /// base.init receives the same address that rep_ then keeps.
        /// </summary>
        protected unsafe void init(System.IntPtr rep) {
            System.IntPtr parentRep_ = new System.IntPtr(rep.ToPointer());
            base.init(parentRep_);
            rep_ = rep;
        }
    }
}
