/*
 * Wraps a native CamStandardTool as a Tool and keeps at most one managed wrapper per native
 * instance id, the value Module1.kci returns for the tool pointer. create looks the id up in the
 * static instances_ map under that map's lock. It returns an existing wrapper, or builds one whose
 * init adds it to the map and then reattaches handlers kept in StandardToolEvents. Each event
 * accessor updates both that shared per-id map and a private delegate field under
 * StandardToolEvents.Lock, and the raise_ methods call the private delegate.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    public class StandardTool : Tool 
    {
        /// <summary>
        /// Registered with Api once, when the map is first created; it empties the map of live
        /// wrappers.
        /// </summary>
        private static void CleanUp()
        {
            instances_.Clear();
        }

        #region head
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;

        /// <summary>
        /// Maps each native instance id to its single managed wrapper. Lookups and inserts in
        /// create happen under its SyncObject.
        /// </summary>
        private static InstanceMap<StandardTool> instances_;

        /// <summary>
        /// Private per-wrapper delegate chains that the raise_ methods invoke. The same handlers
        /// are also kept by id in StandardToolEvents.
        /// </summary>
        private SelectingEventHandler Selecting_;

        private InteractingEventHandler Interacting_;

        private InteractedEventHandler Interacted_;
        #endregion

        #region init
        static StandardTool() 
        {
            init_Class();
        }

        private unsafe static void init_Class()
        {
            IntPtr key = new IntPtr(Module1.kck());
            Factory.RegisterCreateInstanceCallback(key, create);
            // The null check means the map is created, and CleanUp registered, only on the first
            // call.
            if (instances_ == null)
            {
                instances_ = new InstanceMap<StandardTool>();
                Api.RegisterForCleanUp(CleanUp);
            }
        }

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
            {
                return null;
            }

            CamStandardTool* cptr = (CamStandardTool*)ptr.ToPointer();

            StandardTool instance = null;
            // Lookup and insert happen under one lock, so two callers passing the same native tool
            // get the same wrapper. RestoreEvents then takes StandardToolEvents.Lock while this
            // lock is still held.
            lock (instances_.SyncObject)
            {
                // The id, not the pointer value, is the map key; the event maps use the same id.
                ulong instanceId = Module1.kci((CamTool*)cptr);
                StandardTool old = null;
                instances_.TryGetInstance(instanceId, out old);
                if (old != null)
                {
                    // An existing wrapper is returned as is; its event handlers are already
                    // attached.
                    return old;
                }
                instance = new StandardTool(EngineObjectConstructor.Init);
                IntPtr tmpptr = new IntPtr(cptr);
                // init puts the new wrapper into instances_ before the lock is released, so a
                // concurrent create finds it.
                instance.init(tmpptr);
                // Handlers stored under this id are added back through the event accessors. This
                // runs after init because the accessors read rep_.
                instance.RestoreEvents(instanceId);
            }
            return instance;
        }

        protected StandardTool(EngineObjectConstructor a) : base(a)
        {
        }

        protected unsafe void init(IntPtr rep)
        {
            IntPtr basePtr = new IntPtr(rep.ToPointer());
            base.init(basePtr);
            rep_ = rep;
            // Registration happens here, after base.init and rep_ are set, so the map only holds
            // fully bound wrappers.
            instances_.Add(Module1.kci((CamTool*)rep.ToPointer()), this);
        }

        protected override unsafe void FinalRelease()
        {
            // Drops the map entry by the same id. A later create for that native tool then builds
            // a new wrapper, and its handlers come back through RestoreEvents.
            instances_.Remove(Module1.kci((CamTool*)((IntPtr)rep_).ToPointer()));
        }

        protected override void RestoreEvents(ulong instanceId)
        {
            // Delegates to StandardToolEvents, which re-subscribes each stored handler on this
            // wrapper.
            StandardToolEvents.RestoreEvents(instanceId, this);
        }
        #endregion

        #region Selecting
        public unsafe event SelectingEventHandler Selecting 
        {
            add
            {
                StandardToolEvents.Lock __lock = null;
                // A null handler is rejected before any lock is taken.
                if (value == null)
                {
                    throw new ArgumentNullException("handler");
                }

                // The lock is released in finally, so an exception from either map update cannot
                // leave it held.
                __lock = new StandardToolEvents.Lock();
                try
                {
                    CamStandardTool* cptr = (CamStandardTool*)rep_.ToPointer();
                    // The shared map keeps the handler under the native instance id. The local
                    // field below is what raise_Selecting calls.
                    StandardToolEvents.Selecting.Add(Module1.kci((CamTool*)cptr), value);
                    Selecting_ = (SelectingEventHandler)Delegate.Combine(Selecting_, value);
                }
                finally
                {
                    __lock.Dispose();
                }
            }
            remove
            {
                StandardToolEvents.Lock __lock = null;
                if (value == null)
                {
                    throw new ArgumentNullException("handler");
                }

                __lock = new StandardToolEvents.Lock();
                try
                {
                    CamStandardTool* cptr = (CamStandardTool*)rep_.ToPointer();
                    // Removes from both places, mirroring add, so the shared map and the local
                    // chain stay in step.
                    StandardToolEvents.Selecting.Remove(Module1.kci((CamTool*)cptr), value);
                    Selecting_ = (SelectingEventHandler)Delegate.Remove(Selecting_, value);
                }
                finally
                {
                    __lock.Dispose();
                }
            }
        }

        /// <summary>
        /// Invokes the local chain with the lock held. Other threads that take
        /// StandardToolEvents.Lock wait until the handlers return.
        /// </summary>
        [SpecialName]
        public void raise_Selecting(object sender, SelectingEventArgs args)
        {
            StandardToolEvents.Lock __lock = null;
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            __lock = new StandardToolEvents.Lock();
            try
            {
                // With no handlers subscribed, nothing is invoked, but null args still throws
                // first.
                if (Selecting_ != null)
                {
                    Selecting_(sender, args);
                }
            }
            finally
            {
                __lock.Dispose();
            }
        }
        #endregion

        #region Interacting
        /// <summary>
        /// Same pattern as Selecting: the handler goes into StandardToolEvents.Interacting by id
        /// and into Interacting_.
        /// </summary>
        public unsafe event InteractingEventHandler Interacting 
        {
            add
            {
                StandardToolEvents.Lock __lock = null;
                if (value == null)
                {
                    throw new ArgumentNullException("handler");
                }

                __lock = new StandardToolEvents.Lock();
                try
                {
                    CamStandardTool* cptr = (CamStandardTool*)rep_.ToPointer();
                    StandardToolEvents.Interacting.Add(Module1.kci((CamTool*)cptr), value);
                    Interacting_ = (InteractingEventHandler)Delegate.Combine(Interacting_, value);
                }
                finally
                {
                    __lock.Dispose();
                }
            }
            remove
            {
                StandardToolEvents.Lock __lock = null;
                if (value == null)
                {
                    throw new ArgumentNullException("handler");
                }

                __lock = new StandardToolEvents.Lock();
                try
                {
                    CamStandardTool* cptr = (CamStandardTool*)rep_.ToPointer();
                    StandardToolEvents.Interacting.Remove(Module1.kci((CamTool*)cptr), value);
                    Interacting_ = (InteractingEventHandler)Delegate.Remove(Interacting_, value);
                }
                finally
                {
                    __lock.Dispose();
                }
            }
        }

        /// <summary>
        /// Calls Interacting_ under StandardToolEvents.Lock; null args throws before the lock is
        /// taken.
        /// </summary>
        [SpecialName]
        public void raise_Interacting(object sender, InteractingEventArgs args)
        {
            StandardToolEvents.Lock __lock = null;
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            __lock = new StandardToolEvents.Lock();
            try
            {
                if (Interacting_ != null)
                {
                    Interacting_(sender, args);
                }
            }
            finally
            {
                __lock.Dispose();
            }
        }
        #endregion

        #region Interacted
        /// <summary>
        /// Same pattern as Selecting, using StandardToolEvents.Interacted and Interacted_.
        /// </summary>
        public unsafe event InteractedEventHandler Interacted 
        {
            add
            {
                StandardToolEvents.Lock __lock = null;
                if (value == null)
                {
                    throw new ArgumentNullException("handler");
                }

                __lock = new StandardToolEvents.Lock();
                try
                {
                    CamStandardTool* cptr = (CamStandardTool*)rep_.ToPointer();
                    StandardToolEvents.Interacted.Add(Module1.kci((CamTool*)cptr), value);
                    Interacted_ = (InteractedEventHandler)Delegate.Combine(Interacted_, value);
                }
                finally
                {
                    __lock.Dispose();
                }
            }
            remove
            {
                StandardToolEvents.Lock __lock = null;
                if (value == null)
                {
                    throw new ArgumentNullException("handler");
                }

                __lock = new StandardToolEvents.Lock();
                try
                {
                    CamStandardTool* cptr = (CamStandardTool*)rep_.ToPointer();
                    StandardToolEvents.Interacted.Remove(Module1.kci((CamTool*)cptr), value);
                    Interacted_ = (InteractedEventHandler)Delegate.Remove(Interacted_, value);
                }
                finally
                {
                    __lock.Dispose();
                }
            }
        }

        /// <summary>
        /// Calls Interacted_ under the shared lock and does nothing when no handler is attached.
        /// </summary>
        [SpecialName]
        public void raise_Interacted(object sender, InteractedEventArgs args)
        {
            StandardToolEvents.Lock __lock = null;
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            __lock = new StandardToolEvents.Lock();
            try
            {
                if (Interacted_ != null)
                {
                    Interacted_(sender, args);
                }
            }
            finally
            {
                __lock.Dispose();
            }
        }
        #endregion
    }
}
