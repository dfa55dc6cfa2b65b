/*
 * Exposes two native runtime notifications, status changes and errors, as static .NET events. Each
 * event stores a handler both in an EventHandlerMap under id 0 and in a combined delegate, always
 * under RuntimeEvents.Lock. The first Lock runs the RuntimeEvents static constructor, which builds
 * both maps and registers the two native callbacks. Native callbacks reach handlers through
 * EventHandlerMap.Raise, while raise_StatusChanged and raise_Error invoke the combined delegates
 * with the lock held. CleanUp, handed to Api, empties both maps.
 */
using System;
using System.Collections.Generic;
using System.Threading;


using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Provides global methods for managing Runtime resources and query status information.
    /// </summary>
    public class Runtime
    {
        /// <summary>
        /// Private, so Runtime is never instantiated; its members are all static.
        /// </summary>
        private Runtime() { }

        /// <summary>
        /// Event that occurs when the runtime status changes.
        /// </summary>
        public static event StatusChangedEventHandler StatusChanged
        {
            add 
            {
                if(value == null) throw new ArgumentNullException("handler");
                // The first Lock triggers the RuntimeEvents static constructor, so the native
                // callbacks are set before any handler is stored.
                using(RuntimeEvents.Lock l = new RuntimeEvents.Lock()) 
                {
                    // Id 0 is the key the native callback reads back in
                    // on_CamRuntime_statusChanged.
                    RuntimeEvents.StatusChanged.Add(0, value);
                    StatusChanged_ = (StatusChangedEventHandler)System.Delegate.Combine(StatusChanged_, value);
                }
            }
            remove
            {
                if(value == null) throw new ArgumentNullException("handler");
                using(RuntimeEvents.Lock l = new RuntimeEvents.Lock()) 
                {
                    RuntimeEvents.StatusChanged.Remove(0, value);
                    StatusChanged_ = (StatusChangedEventHandler)System.Delegate.Remove(StatusChanged_, value);
                }
            }
        }

        private static StatusChangedEventHandler StatusChanged_;
        public static void raise_StatusChanged(object sender, StatusChangedEventArgs args) 
        {
            if(args == null) throw new ArgumentNullException("args");
            using(RuntimeEvents.Lock l = new RuntimeEvents.Lock()) 
            {
                // Handlers run inside the lock; a handler on another thread that needs the lock
                // waits until they return.
                if(StatusChanged_ != null) StatusChanged_(sender, args);
            }
        }

        /// <summary>
        /// Event that occurs when an error is reported.
        /// </summary>
        public static event ErrorEventHandler Error
        {
            add 
            {
                if(value == null) throw new ArgumentNullException("handler");
                using(RuntimeEvents.Lock l = new RuntimeEvents.Lock()) 
                {
                    // Error handlers follow the same pattern: map entry under id 0 plus the
                    // combined Error_ delegate, both under one lock.
                    RuntimeEvents.Error.Add(0, value);
                    Error_ = (ErrorEventHandler)System.Delegate.Combine(Error_, value);
                }
            }
            remove
            {
                if(value == null) throw new ArgumentNullException("handler");
                using(RuntimeEvents.Lock l = new RuntimeEvents.Lock()) 
                {
                    RuntimeEvents.Error.Remove(0, value);
                    Error_ = (ErrorEventHandler)System.Delegate.Remove(Error_, value);
                }
            }
        }

        private static ErrorEventHandler Error_;
        public static void raise_Error(object sender, ErrorEventArgs args) 
        {
            if(args == null) throw new ArgumentNullException("args");
            using(RuntimeEvents.Lock l = new RuntimeEvents.Lock()) 
            {
                // As with StatusChanged_, the call happens while the lock is held.
                if(Error_ != null) Error_(sender, args);
            }
        }
    }
}

namespace Daldatec.Engine
{
    /// <summary>
    /// Shared state for both Runtime events: two maps and one lock guarding them.
    /// </summary>
    internal sealed class RuntimeEvents
    {
        private RuntimeEvents() { }

        internal static Daldatec.Internal.Engine.EventHandlerMap<StatusChangedEventHandler> StatusChanged;
        internal static Daldatec.Internal.Engine.EventHandlerMap<ErrorEventHandler> Error;

        /// <summary>
        /// A single monitor object guards both maps and both combined delegates in Runtime.
        /// </summary>
        private static System.Object syncObject_;

        /// <summary>
        /// Runs on first use: creates the lock and the maps, registers CleanUp and hands the native
        /// side the callbacks.
        /// </summary>
        static unsafe RuntimeEvents()
        {
            // Created first, since CleanUp and both native callbacks go through this lock.
            syncObject_ = new System.Object();
            StatusChanged = new Daldatec.Internal.Engine.EventHandlerMap<StatusChangedEventHandler>();
            Error = new Daldatec.Internal.Engine.EventHandlerMap<ErrorEventHandler>();
            // Api receives CleanUp, which empties both maps.
            Api.RegisterForCleanUp(CleanUp);
            NativeMethods.cam_set_event_callback("CamRuntime_statusChanged", new CamRuntime_statusChanged(on_CamRuntime_statusChanged));
            // Both callbacks are registered last, after the maps they read exist.
            NativeMethods.cam_set_event_callback("CamRuntime_error", new CamRuntime_error(on_CamRuntime_error));
        }

        /// <summary>
        /// Entry point for native status callbacks: raises the handlers kept under id 0, where every
        /// Runtime adds them.
        /// </summary>
        internal unsafe static void on_CamRuntime_statusChanged(CamEngineObject* sender, CamGlobalStatusEventArgs* args) 
        {
            // Passes syncObject_ and id 0, so Raise uses the same lock and key as the Runtime
            // accessors; the args conversion is passed as a lambda, and the last lambda invokes
            // each handler.
            StatusChanged.Raise(syncObject_, 0, (IntPtr)sender, () => Converter.ToDotnet(args), (h, s, a) => h(s, a));
        }

        /// <summary>
        /// Entry point for native error callbacks; same pattern as on_CamRuntime_statusChanged.
        /// </summary>
        internal unsafe static void on_CamRuntime_error(CamEngineObject* sender, CamErrorEventArgs* args) 
        {
            Error.Raise(syncObject_, 0, (IntPtr)sender, () => Converter.ToDotnet(args), (h, s, a) => h(s, a));
        }

        /// <summary>
        /// Clears both maps but not StatusChanged_ or Error_, which the raise_ methods still
        /// invoke.
        /// </summary>
        internal static void CleanUp() 
        {
            using(RuntimeEvents.Lock l = new RuntimeEvents.Lock()) 
            {
                StatusChanged.Clear();
                Error.Clear();
            }
        }

        /// <summary>
        /// Enters syncObject_ on construction and leaves it on Dispose; use it only in a using
        /// block on a single thread.
        /// </summary>
        internal class Lock : IDisposable
        {
            public Lock()
            {
                System.Threading.Monitor.Enter(syncObject_);
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            /// <summary>
            /// The monitor is released only when disposing is true.
            /// </summary>
            protected virtual void Dispose(bool disposing)
            {
                if (disposing)
                {
                    Monitor.Exit(syncObject_);
                }
            }
        }
    }
}
