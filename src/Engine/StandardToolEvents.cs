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
        /// Empties all three handler maps together under the lock, so no add or remove runs while
        /// they are being cleared.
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
        /// Takes the global monitor when it is created and releases it on Dispose. Each instance
        /// must be disposed exactly once on the thread that created it.
        /// </summary>
        internal class Lock : IDisposable
        {
            public Lock()
            {
                Monitor.Enter(syncObject_);
            }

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
        /// A single lock guards all three maps and every StandardTool's local handlers.
        /// </summary>
        private static object syncObject_;

        internal static EventHandlerMap<SelectingEventHandler> Selecting;

        internal static EventHandlerMap<InteractingEventHandler> Interacting;

        internal static EventHandlerMap<InteractedEventHandler> Interacted;
        #endregion
    }
}
