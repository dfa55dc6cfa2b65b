/*
 * Wraps a native view and reuses one managed wrapper per native instance id while that id is in
 * the shared instances_ map. create looks the id up under the map's lock and returns a wrapper it
 * finds; otherwise it builds one, which init adds to the map and FinalRelease later removes. Each
 * of the nine events stores every handler twice: in a local delegate field that the matching
 * raise_ method invokes, and in a ViewEvents table keyed by instance id. Both stores are written
 * under ViewEvents.Lock. The properties, Update and Refresh call the native view directly through
 * rep_.
 */
namespace Daldatec.Engine {
    
    
    /// <summary>
    /// This class represent a View object.
    /// </summary>
    [Daldatec.Internal.Engine.Engine()]
    public class View : ResourceObject {
        
        /// <summary>
        /// Native CamView address set by init. Every event accessor, property and render call casts
        /// it back to CamView*, and FinalRelease reads it to find its map key.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        /// <summary>
        /// Shared by all View wrappers and keyed by native instance id. It is created once by
        /// init_Class, emptied by CleanUp and filled by init, and FinalRelease removes single
        /// entries. create reads it while holding SyncObject.
        /// </summary>
        private static Daldatec.Internal.Engine.InstanceMap<View> instances_;
        
        /// <summary>
        /// Handlers added through this wrapper, invoked only by raise_Updating. The add accessor
        /// also records each one in ViewEvents.Updating under the native instance id, so the
        /// handlers are kept outside this wrapper too.
        /// </summary>
        private System.EventHandler Updating_;
        
        /// <summary>
        /// Every delegate field from here on follows the same pairing: a local field, a ViewEvents
        /// table of the same name, and a raise_ method.
        /// </summary>
        private System.EventHandler Updated_;
        
        private System.EventHandler CustomDrawBackground_;
        
        private System.EventHandler CustomDraw_;
        
        private System.EventHandler DataReady_;
        
        /// <summary>
        /// Typed as BusyEventHandler rather than EventHandler, so raise_Busy passes BusyEventArgs
        /// through to its handlers.
        /// </summary>
        private BusyEventHandler Busy_;
        
        private System.EventHandler Idle_;
        
        private System.EventHandler AreaChanged_;
        
        private System.EventHandler SelectionChanged_;
        
        /// <summary>
        /// Registered with Api.RegisterForCleanUp. Clearing drops every id-to-wrapper entry, so a
        /// later create for a native view still in use builds a new wrapper instead of returning an
        /// old one.
        /// </summary>
        private static void CleanUp() {
            instances_.Clear();
        }
        
        /// <summary>
        /// Delegates to init_Class, so the factory callback and the instance map exist before any
        /// static or instance member of View is used.
        /// </summary>
        static View() {
            init_Class();
        }
        
        /// <summary>
        /// Registers create for the native view type id on every call. The null check on instances_
        /// means the map is built and the clean-up hook registered only the first time; CleanUp
        /// empties the map but does not null it.
        /// </summary>
        private static unsafe void init_Class() {
            System.IntPtr rawTypeId = ((System.IntPtr)(Daldatec.Internal.Engine.dotnet_engine.View.GetTypeId()));
            Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(rawTypeId, create);
            // Initialize the instances map
            if ((instances_ == null)) {
                instances_ = new Daldatec.Internal.Engine.InstanceMap<View>();
                // Runs only together with the map's creation, so CleanUp is registered once.
                Daldatec.Internal.Engine.Api.RegisterForCleanUp(CleanUp);
            }
        }
        
        /// <summary>
        /// Returns the wrapper already mapped to the native instance id, or builds one. For
        /// example, two calls with the same pointer return the same object, the second taken from
        /// the map. A zero pointer returns null without taking the lock.
        /// </summary>
        internal static unsafe EngineObject create(System.IntPtr ptr) {
            View newInstance;
            View instance = null;
            if ((ptr == System.IntPtr.Zero)) {
                return null;
            }
            ulong instanceId;
            Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(ptr.ToPointer()));
            newInstance = null;
            // The lock spans the lookup, the construction and the map insertion done in init. Two
            // threads going through create for one native view therefore cannot both miss the
            // lookup and add two wrappers.
            System.Threading.Monitor.Enter(instances_.SyncObject);
            try {
                // The map key is the instance id reported by the native object, not the pointer
                // value.
                instanceId = Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr);
                instance = null;
                // Only a non-null result counts as a hit. A hit returns early, and the finally
                // block still releases the lock.
                instances_.TryGetInstance(instanceId, out instance);
                if ((instance != null)) {
                    return instance;
                }
                newInstance = new View(Daldatec.Engine.EngineObject.EngineObjectConstructor.Init);
                System.IntPtr currentPtr_ = ((System.IntPtr)(cpptr));
                // init adds the wrapper to instances_ while the lock is still held, before any
                // handlers are restored.
                newInstance.init(currentPtr_);
                // Passes the id to ViewEvents.RestoreEvents through the override below. That is
                // the same id under which the event accessors record handlers in the ViewEvents
                // tables.
                newInstance.RestoreEvents(instanceId);
            }
            finally {
                System.Threading.Monitor.Exit(instances_.SyncObject);
            }
            // Non-null here, because the zero-pointer and reuse cases have already returned.
            return newInstance;
        }
        
        /// <summary>
        /// Takes only the Init marker, so the wrapper has no native pointer and no map entry until
        /// init runs.
        /// </summary>
        protected View(EngineObject.EngineObjectConstructor a) : 
                base(a) {
        }
        
        /// <summary>
        /// When called from create, this runs under the map lock. It forwards the pointer to the
        /// base class init, stores it in rep_, then maps the native instance id to this wrapper.
        /// The id is read from the rep argument, not from rep_.
        /// </summary>
        protected unsafe void init(System.IntPtr rep) {
            System.IntPtr parentRep_ = new System.IntPtr(rep.ToPointer());
            base.init(parentRep_);
            rep_ = rep;
            // Add into the instances map
            instances_.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(((Daldatec.Internal.Engine.dotnet_engine.CamView*)(rep.ToPointer()))), this);
        }
        
        /// <summary>
        /// Reads the instance id through rep_, so rep_ must still point at the native view when
        /// this runs. After removal, create for that view builds a fresh wrapper.
        /// </summary>
        protected override unsafe void FinalRelease() {
            // Remove from the instances map
            instances_.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()))));
        }
        
        /// <summary>
        /// create calls this right after init, with the id it has just looked up.
        /// </summary>
        protected override void RestoreEvents(ulong instanceId) {
            Daldatec.Engine.ViewEvents.RestoreEvents(instanceId, this);
        }
        
        /// <summary>
        /// Each accessor rejects a null handler. Under ViewEvents.Lock, it then records the handler
        /// in ViewEvents.Updating, keyed by the native instance id, and adds it to or removes it
        /// from Updating_.
        /// </summary>
        public unsafe event System.EventHandler Updating {
            add {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    // The parameter name reported is handler, not value.
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    // Creating the lock inside the try means a throwing Lock constructor leaves
                    // iventLock_ null, and the finally block then skips Dispose.
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    // The ViewEvents table is updated first. If that call throws, Updating_ is
                    // left unchanged and the lock is still released.
                    Daldatec.Engine.ViewEvents.Updating.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    // Delegate.Combine with a null Updating_ yields value itself. Adding the same
                    // handler twice makes it run twice per raise.
                    Updating_ = ((System.EventHandler)(System.Delegate.Combine(Updating_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
            // Mirrors add. Delegate.Remove drops the last matching occurrence and leaves the list
            // unchanged when the handler is absent. It yields null once the last handler is gone,
            // which raise_Updating treats as no subscribers.
            remove {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.Updating.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    Updating_ = ((System.EventHandler)(System.Delegate.Remove(Updating_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Rejects null args but accepts a null sender. It invokes Updating_ under ViewEvents.Lock.
        /// An exception from a handler skips the remaining handlers and propagates after finally
        /// has disposed the lock.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public void raise_Updating(object sender, System.EventArgs args) {
            Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
            if ((args == null)) {
                throw new System.ArgumentNullException("args");
            }
            try {
                iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                if ((Updating_ != null)) {
                    Updating_(sender, args);
                }
            }
            finally {
                if ((iventLock_ != null)) {
                    iventLock_.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Same add and remove scheme as Updating, with ViewEvents.Updated and Updated_ as the two
        /// stores.
        /// </summary>
        public unsafe event System.EventHandler Updated {
            add {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.Updated.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    Updated_ = ((System.EventHandler)(System.Delegate.Combine(Updated_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
            remove {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.Updated.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    Updated_ = ((System.EventHandler)(System.Delegate.Remove(Updated_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs only the handlers combined into Updated_ on this wrapper; nothing here reads the
        /// ViewEvents.Updated table.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public void raise_Updated(object sender, System.EventArgs args) {
            Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
            if ((args == null)) {
                throw new System.ArgumentNullException("args");
            }
            try {
                iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                if ((Updated_ != null)) {
                    Updated_(sender, args);
                }
            }
            finally {
                if ((iventLock_ != null)) {
                    iventLock_.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Paired with ViewEvents.CustomDrawBackground and CustomDrawBackground_. Add and remove
        /// each update both stores inside one span of ViewEvents.Lock.
        /// </summary>
        public unsafe event System.EventHandler CustomDrawBackground {
            add {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.CustomDrawBackground.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    CustomDrawBackground_ = ((System.EventHandler)(System.Delegate.Combine(CustomDrawBackground_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
            remove {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.CustomDrawBackground.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    CustomDrawBackground_ = ((System.EventHandler)(System.Delegate.Remove(CustomDrawBackground_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Checks args before taking the lock, so a null args throws without locking.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public void raise_CustomDrawBackground(object sender, System.EventArgs args) {
            Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
            if ((args == null)) {
                throw new System.ArgumentNullException("args");
            }
            try {
                iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                if ((CustomDrawBackground_ != null)) {
                    CustomDrawBackground_(sender, args);
                }
            }
            finally {
                if ((iventLock_ != null)) {
                    iventLock_.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Paired with ViewEvents.CustomDraw. Removing a handler that was never added leaves
        /// CustomDraw_ as it was, while ViewEvents.CustomDraw.Remove still receives the handler.
        /// </summary>
        public unsafe event System.EventHandler CustomDraw {
            add {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.CustomDraw.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    CustomDraw_ = ((System.EventHandler)(System.Delegate.Combine(CustomDraw_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
            remove {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.CustomDraw.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    CustomDraw_ = ((System.EventHandler)(System.Delegate.Remove(CustomDraw_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// A null CustomDraw_ means no handler was added on this wrapper, or all were removed. The
        /// call then only takes and releases the lock.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public void raise_CustomDraw(object sender, System.EventArgs args) {
            Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
            if ((args == null)) {
                throw new System.ArgumentNullException("args");
            }
            try {
                iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                if ((CustomDraw_ != null)) {
                    CustomDraw_(sender, args);
                }
            }
            finally {
                if ((iventLock_ != null)) {
                    iventLock_.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Paired with ViewEvents.DataReady. The native instance id is read from rep_ on each add
        /// or remove, so the wrapper must already hold its native view.
        /// </summary>
        public unsafe event System.EventHandler DataReady {
            add {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.DataReady.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    DataReady_ = ((System.EventHandler)(System.Delegate.Combine(DataReady_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
            remove {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.DataReady.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    DataReady_ = ((System.EventHandler)(System.Delegate.Remove(DataReady_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Handlers run on the calling thread, in the order they were combined into DataReady_.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public void raise_DataReady(object sender, System.EventArgs args) {
            Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
            if ((args == null)) {
                throw new System.ArgumentNullException("args");
            }
            try {
                iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                if ((DataReady_ != null)) {
                    DataReady_(sender, args);
                }
            }
            finally {
                if ((iventLock_ != null)) {
                    iventLock_.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Uses BusyEventHandler, so the results of Delegate.Combine and Delegate.Remove are cast
        /// back to that type. Otherwise it matches the other events, with ViewEvents.Busy as its
        /// table.
        /// </summary>
        public unsafe event BusyEventHandler Busy {
            add {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.Busy.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    Busy_ = ((BusyEventHandler)(System.Delegate.Combine(Busy_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
            remove {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.Busy.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    Busy_ = ((BusyEventHandler)(System.Delegate.Remove(Busy_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Takes BusyEventArgs instead of EventArgs, with the same null check on args.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public void raise_Busy(object sender, BusyEventArgs args) {
            Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
            if ((args == null)) {
                throw new System.ArgumentNullException("args");
            }
            try {
                iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                if ((Busy_ != null)) {
                    Busy_(sender, args);
                }
            }
            finally {
                if ((iventLock_ != null)) {
                    iventLock_.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Paired with ViewEvents.Idle and Idle_, under the same lock and null-handler rules.
        /// </summary>
        public unsafe event System.EventHandler Idle {
            add {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.Idle.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    Idle_ = ((System.EventHandler)(System.Delegate.Combine(Idle_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
            remove {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.Idle.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    Idle_ = ((System.EventHandler)(System.Delegate.Remove(Idle_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Same raising scheme as raise_Updating, applied to Idle_.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public void raise_Idle(object sender, System.EventArgs args) {
            Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
            if ((args == null)) {
                throw new System.ArgumentNullException("args");
            }
            try {
                iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                if ((Idle_ != null)) {
                    Idle_(sender, args);
                }
            }
            finally {
                if ((iventLock_ != null)) {
                    iventLock_.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Paired with ViewEvents.AreaChanged and AreaChanged_.
        /// </summary>
        public unsafe event System.EventHandler AreaChanged {
            add {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.AreaChanged.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    AreaChanged_ = ((System.EventHandler)(System.Delegate.Combine(AreaChanged_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
            remove {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.AreaChanged.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    AreaChanged_ = ((System.EventHandler)(System.Delegate.Remove(AreaChanged_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Invokes AreaChanged_ under ViewEvents.Lock; a null list does nothing.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public void raise_AreaChanged(object sender, System.EventArgs args) {
            Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
            if ((args == null)) {
                throw new System.ArgumentNullException("args");
            }
            try {
                iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                if ((AreaChanged_ != null)) {
                    AreaChanged_(sender, args);
                }
            }
            finally {
                if ((iventLock_ != null)) {
                    iventLock_.Dispose();
                }
            }
        }
        
        /// <summary>
        /// Last of the nine events, paired with ViewEvents.SelectionChanged and SelectionChanged_.
        /// </summary>
        public unsafe event System.EventHandler SelectionChanged {
            add {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.SelectionChanged.Add(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    SelectionChanged_ = ((System.EventHandler)(System.Delegate.Combine(SelectionChanged_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
            remove {
                Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
                if ((value == null)) {
                    throw new System.ArgumentNullException("handler");
                }
                try {
                    iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                    Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                    Daldatec.Engine.ViewEvents.SelectionChanged.Remove(Daldatec.Internal.Engine.dotnet_engine.Api.GetInstanceId(cpptr), value);
                    SelectionChanged_ = ((System.EventHandler)(System.Delegate.Remove(SelectionChanged_, value)));
                }
                finally {
                    if ((iventLock_ != null)) {
                        iventLock_.Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Raises SelectionChanged for this wrapper's handlers only. sender is passed through
        /// unchanged, so the caller chooses what handlers see as the source.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        public void raise_SelectionChanged(object sender, System.EventArgs args) {
            Daldatec.Engine.ViewEvents.Lock iventLock_ = null;
            if ((args == null)) {
                throw new System.ArgumentNullException("args");
            }
            try {
                iventLock_ = new Daldatec.Engine.ViewEvents.Lock();
                if ((SelectionChanged_ != null)) {
                    SelectionChanged_(sender, args);
                }
            }
            finally {
                if ((iventLock_ != null)) {
                    iventLock_.Dispose();
                }
            }
        }
        
        /// <summary>
        /// The drawable the view renders into, or null. Setting it hands the native view the new
        /// drawable; the view keeps its own reference to it.
        /// </summary>
        public unsafe Drawable Drawable {
            // Each read asks the native view for its current drawable, wraps that pointer through
            // Factory.CreateInstance, and casts the result to Drawable.
            get {
                Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                return ((Drawable)(Daldatec.Internal.Engine.Factory.CreateInstance(new System.IntPtr(Daldatec.Internal.Engine.dotnet_engine.View.GetDrawable(cpptr)))));
            }
            set {
                Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                // A null value passes a null CamDrawable* to the native view; otherwise value's
                // NativePointer is passed.
                Daldatec.Internal.Engine.dotnet_engine.View.SetDrawable(cpptr, ((value == null) ? null : ((CamDrawable*)(value.NativePointer.ToPointer()))));
            }
        }
        
        /// <summary>
        /// Whether the view may be updated; MapControl updates it only while this is true.
        /// </summary>
        public unsafe bool UpdateEnabled {
            // Read straight from the native view each time; nothing is cached on the managed side.
            get {
                Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                return Daldatec.Internal.Engine.dotnet_engine.View.GetUpdateEnabled(cpptr);
            }
            set {
                Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
                // Writes the flag into the native view; Update below does not consult it on the
                // managed side.
                Daldatec.Internal.Engine.dotnet_engine.View.SetUpdateEnabled(cpptr, value);
            }
        }
        
        /// <summary>
        /// Renders the view into its drawable.
        /// </summary>
        public unsafe void Update() {
            Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
            // Calls the native update directly, with no managed check of UpdateEnabled.
            Daldatec.Internal.Engine.dotnet_engine.View.Update(cpptr);
        }
        
        /// <summary>
        /// Shows the last rendered image again without rendering the view.
        /// </summary>
        public unsafe void Refresh() {
            Daldatec.Internal.Engine.dotnet_engine.CamView* cpptr = ((Daldatec.Internal.Engine.dotnet_engine.CamView*)(((System.IntPtr)(rep_)).ToPointer()));
            // Passes straight to the native Refresh, with no managed state involved.
            Daldatec.Internal.Engine.dotnet_engine.View.Refresh(cpptr);
        }
    }
}
