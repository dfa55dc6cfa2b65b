/*
 * Holds, for every StandardTool instance id, the handlers of its three events and receives the
 * matching native callbacks. The static constructor creates the shared lock object and three
 * EventHandlerMaps, registers CleanUp with Api, and gives the native side one callback per event
 * by name. Each callback passes the sender's instance id to the matching map's Raise.
 * StandardTool's accessors and RestoreEvents write to the maps, and every access is wrapped in
 * Lock, which enters and exits a Monitor on syncObject_.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    internal sealed partial class StandardToolEvents
    {
        #region CleanUp
        /// <summary>
        /// Empties all three maps under the lock; Api calls it through the registration made in the
        /// static constructor.
        /// </summary>
        internal static void CleanUp()
        {
            StandardToolEvents.Lock __lock = null;
            __lock = new StandardToolEvents.Lock();
            try
            {
                Selecting.Clear();
                Interacting.Clear();
                Interacted.Clear();
            }
            finally
            {
                __lock.Dispose();
            }
        }

        private StandardToolEvents()
        {
        }

        /// <summary>
        /// Runs on first use: creates the lock and the maps, registers CleanUp and hands the native
        /// side one callback per event.
        /// </summary>
        static unsafe StandardToolEvents()
        {
            // Must be assigned before anything constructs a Lock, because Lock enters a Monitor on
            // this object.
            syncObject_ = new object();
            Selecting = new EventHandlerMap<SelectingEventHandler>();
            Interacting = new EventHandlerMap<InteractingEventHandler>();
            Interacted = new EventHandlerMap<InteractedEventHandler>();
            Api.RegisterForCleanUp(CleanUp);
            // Each native event name is bound to a delegate wrapping the matching static handler
            // below.
            NativeMethods.cam_set_event_callback("CamStandardTool_selecting", new CamStandardTool_selecting(on_CamStandardTool_selecting));
            NativeMethods.cam_set_event_callback("CamStandardTool_interacting", new CamStandardTool_interacting(on_CamStandardTool_interacting));
            NativeMethods.cam_set_event_callback("CamStandardTool_interacted", new CamStandardTool_interacted(on_CamStandardTool_interacted));
        }

        /// <summary>
        /// Attaches the handlers kept under the instance id to a new wrapper of that tool.
        /// </summary>
        internal static void RestoreEvents(ulong instanceId, StandardTool tool)
        {
            // Monitor locks are re-entrant on one thread, so the event accessors called by the
            // lambdas can take this lock again without blocking.
            StandardToolEvents.Lock __lock = new StandardToolEvents.Lock();
            try
            {
                Selecting.Restore(instanceId, h => tool.Selecting += h);
                Interacting.Restore(instanceId, h => tool.Interacting += h);
                Interacted.Restore(instanceId, h => tool.Interacted += h);
            }
            finally
            {
                __lock.Dispose();
            }
        }

        /// <summary>
        /// The native callbacks: each raises the handlers kept for the sender's instance id.
        /// </summary>
        internal unsafe static void on_CamStandardTool_selecting(CamTool* sender, CamSelectingEventArgs* args)
        {
            // Passes the lock object, the sender's instance id, the raw sender pointer, a lambda
            // that converts the native args, and a lambda that invokes a handler.
            Selecting.Raise(syncObject_, Module1.kci(sender), (IntPtr)sender, () => Converter.ToDotnet(args), (h, s, a) => h(s, a));
        }

        internal unsafe static void on_CamStandardTool_interacting(CamTool* sender, CamInteractingEventArgs* args)
        {
            Interacting.Raise(syncObject_, Module1.kci(sender), (IntPtr)sender, () => Converter.ToDotnet(args), (h, s, a) => h(s, a));
        }

        internal unsafe static void on_CamStandardTool_interacted(CamTool* sender, CamInteractedEventArgs* args)
        {
            Interacted.Raise(syncObject_, Module1.kci(sender), (IntPtr)sender, () => Converter.ToDotnet(args), (h, s, a) => h(s, a));
        }

        /// <summary>
        /// Enters the Monitor on construction and exits on Dispose. Callers dispose it in finally
        /// on the same thread, as Monitor.Exit requires the thread that entered.
        /// </summary>
        internal class Lock : IDisposable
        {
            public Lock()
            {
                Monitor.Enter(syncObject_);
            }

            /// <summary>
            /// Only the disposing path exits the Monitor; a call with false releases nothing.
            /// </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if(disposing)
                {
                    Monitor.Exit(syncObject_);
                }
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        #region events
        /// <summary>
        /// Shared by every Lock, so all map access in this class and in StandardTool is serialised
        /// on one object.
        /// </summary>
        private static object syncObject_;

        internal static EventHandlerMap<SelectingEventHandler> Selecting;

        internal static EventHandlerMap<InteractingEventHandler> Interacting;

        internal static EventHandlerMap<InteractedEventHandler> Interacted;
        #endregion
    }
}
