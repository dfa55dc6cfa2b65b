/*
 * Bridges native log messages to .NET subscribers and wraps the native log appender objects.
 * Log.MessageWritten stores each handler twice under the LogEvents lock: in an EventHandlerMap
 * under id 0, which the native callback reads, and in the MessageWritten_ delegate, which
 * raise_MessageWritten invokes. The first use of LogEvents.Lock runs the LogEvents static
 * constructor, which creates the lock and the map and registers on_CamLog_messageWritten with the
 * native side. LogAppender and its two subclasses each register their own create callback with
 * Factory. Each create builds a wrapper and sets the native pointer at every level of the class
 * chain through init.
 */
using System;
using System.Collections.Generic;
using System.Threading;


using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Provides global methods for managing the logging to file.
    /// </summary>
    public class Log
    {
        /// <summary>
        /// Private, so Log is never instantiated; all its members are static.
        /// </summary>
        private Log() { }

        /// <summary>
        /// Event that occurs when message written.
        /// </summary>
        public static event LogEventHandler MessageWritten
        {
            add 
            {
                if(value == null) throw new ArgumentNullException("handler");
                // Constructing a LogEvents.Lock reads LogEvents.syncObject_, which runs the
                // LogEvents static constructor on first use, so the native callback is registered
                // before the first handler is stored.
                using(LogEvents.Lock l = new LogEvents.Lock()) 
                {
                    // Id 0 is the only key used for this event; on_CamLog_messageWritten reads
                    // handlers from the same id.
                    LogEvents.MessageWritten.Add(0, value);
                    // Both stores are updated inside the same lock, so the map and MessageWritten_
                    // never differ in which handlers they hold.
                    MessageWritten_ = (LogEventHandler)System.Delegate.Combine(MessageWritten_, value);
                }
            }
            remove
            {
                if(value == null) throw new ArgumentNullException("handler");
                using(LogEvents.Lock l = new LogEvents.Lock()) 
                {
                    // Removal undoes both stores under the same lock, keeping the map and
                    // MessageWritten_ in step.
                    LogEvents.MessageWritten.Remove(0, value);
                    MessageWritten_ = (LogEventHandler)System.Delegate.Remove(MessageWritten_, value);
                }
            }
        }

        /// <summary>
        /// Combined delegate read only by raise_MessageWritten; the native callback uses the map
        /// instead.
        /// </summary>
        private static LogEventHandler MessageWritten_;
        public static void raise_MessageWritten(object sender, LogEventArgs args) 
        {
            if(args == null) throw new ArgumentNullException("args");
            using(LogEvents.Lock l = new LogEvents.Lock()) 
            {
                // Handlers run while the lock is held. Monitor is reentrant, so a handler on this
                // thread may still subscribe or unsubscribe, but other threads that need the lock
                // wait until it returns.
                if(MessageWritten_ != null) MessageWritten_(sender, args);
            }
        }
    }

    /// <summary>
    /// Adds a single log message to the log destination.
    /// </summary>
    [Engine]
    public partial class LogAppender
        : EngineObject
    {
        /// <summary>
        /// Static constructor. Deals with polymorphic dispatch.
        /// </summary>
        unsafe static LogAppender() 
        {
            // Registration goes through init_Class, so the static constructor and init_Class do
            // the same thing.
            init_Class();
        }

        /// <summary>
        /// Pointer to the native appender at this level of the class chain; each subclass keeps its
        /// own private rep_, and all of them receive the same address during init.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        unsafe private System.IntPtr rep_;

        /// <summary>
        /// Initializer.
        /// </summary>
        /// <param name="c">The construction mode.</param>
        protected LogAppender(EngineObjectConstructor c) : base(c) { }

        private static unsafe void init_Class() 
        {
            System.IntPtr engPtr = (System.IntPtr)CamLogAppender.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, LogAppender.create);
        }

        internal static unsafe EngineObject create(System.IntPtr ptr) 
        {
            // A null native pointer gives null instead of a wrapper.
            if(ptr == System.IntPtr.Zero) return null;

            CamLogAppender* e = (CamLogAppender*)ptr.ToPointer();
            LogAppender cs = new LogAppender(EngineObjectConstructor.Init);
            System.IntPtr rep = new System.IntPtr(e);

            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

            // init stores the pointer in EngineObject and in rep_ before the wrapper is returned
            // to Factory.
            cs.init(thisptr);
            cs.rep_ = rep;
            return cs;
        }

        /// <summary>
        /// Initializer.
        /// </summary>
        /// <param name="rep">The representation.</param>
        protected unsafe void init(System.IntPtr rep) 
        {
            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

            // EngineObject is set up before rep_ is stored.
            base.init(thisptr);
            rep_ = rep;
        }
    }
}

namespace Daldatec.Engine 
{
    /// <summary>
    /// Holds the handler map and the lock shared with Log; its static constructor runs before the
    /// first Lock reads syncObject_.
    /// </summary>
    internal sealed class LogEvents
    {
        private LogEvents() { }

        /// <summary>
        /// Handlers keyed by id; only id 0 is used, and it is filled by Log.MessageWritten.
        /// </summary>
        internal static Daldatec.Internal.Engine.EventHandlerMap<LogEventHandler> MessageWritten;

        /// <summary>
        /// Monitor target for every Lock, created in the static constructor before any Lock can
        /// enter it.
        /// </summary>
        private static System.Object syncObject_;

        /// <summary>
        /// Runs on first use: creates the lock and the map, registers CleanUp and hands the native
        /// side the callback.
        /// </summary>
        static unsafe LogEvents()
        {
            syncObject_ = new System.Object();
            MessageWritten = new Daldatec.Internal.Engine.EventHandlerMap<LogEventHandler>();
            // Api receives CleanUp so that it can empty the map later.
            Api.RegisterForCleanUp(CleanUp);
            // Registered after the lock and the map exist, because on_CamLog_messageWritten uses
            // both.
            NativeMethods.cam_set_event_callback("CamLog_messageWritten", new CamLog_messageWritten(on_CamLog_messageWritten));
        }

        /// <summary>
        /// Under the lock it checks for handlers, converts the sender and args and copies the
        /// handler list; it then calls the copies after the lock is released, so handlers can
        /// change subscriptions without altering the list being walked.
        /// </summary>
        internal unsafe static void on_CamLog_messageWritten(CamEngineObject* sender, CamLogEventArgs* args) 
        {
            object _sender;
            LogEventArgs _args;
            List<LogEventHandler> _handlers;

            using(LogEvents.Lock l = new LogEvents.Lock()) 
            {
                // Returns before any conversion when nobody listens, so no managed sender or args
                // are built.
                if(! MessageWritten.HasHandlers(0))
                    return;

                // A native sender is wrapped through Factory; a null sender stays null.
                _sender = sender != null ? Factory.CreateInstance((System.IntPtr)sender) : null;
                _args = Converter.ToDotnet(args);
                // The copy lets the loop below run outside the lock while the map changes.
                _handlers = new List<LogEventHandler>();
                _handlers.AddRange(MessageWritten.GetHandlers(0));
            }

            if(_handlers == null || _handlers.Count == 0) return;

            // One try surrounds the whole loop. An exception from a handler is caught here and not
            // passed back to the native caller, and handlers after it in the copy are not called.
            try 
            {
                foreach(LogEventHandler currentHandler in _handlers)
                {
                    currentHandler(_sender, _args);
                }
            }
            catch(System.Exception)
            {
            }
        }

        /// <summary>
        /// Empties only the map; MessageWritten_ keeps its handlers, so raise_MessageWritten can
        /// still call them after CleanUp.
        /// </summary>
        internal static void CleanUp() 
        {
            using(LogEvents.Lock l = new LogEvents.Lock()) 
            {
                MessageWritten.Clear();
            }
        }

        /// <summary>
        /// Scope guard for syncObject_: the constructor enters the monitor and Dispose exits it.
        /// Use it in a using block, and dispose each instance exactly once on the thread that
        /// created it.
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

            protected virtual void Dispose(bool disposing)
            {
                // Only the explicit Dispose path releases the monitor; a false argument does
                // nothing.
                if (disposing)
                {
                    Monitor.Exit(syncObject_);
                }
            }
        }
    }
}

namespace Daldatec.Engine
{
    /// <summary>
    /// Outputs log messages to the standard debugger log.
    /// </summary>
    [Engine]
    public class DebuggerLogAppender
        : LogAppender
    {
        /// <summary>
        /// Static constructor. Deals with polymorphic dispatch.
        /// </summary>
        unsafe static DebuggerLogAppender() 
        {
            // Registers this subclass's own create under its own native class pointer, apart from
            // LogAppender's registration.
            System.IntPtr engPtr = (System.IntPtr)CamDebuggerLogAppender.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, DebuggerLogAppender.create);
        }

        /// <summary>
        /// Separate from LogAppender.rep_; both receive the same pointer during init.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        unsafe private System.IntPtr rep_;

        private static unsafe void init_Class() 
        {
            System.IntPtr engPtr = (System.IntPtr)CamDebuggerLogAppender.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, DebuggerLogAppender.create);
        }

        internal static unsafe EngineObject create(System.IntPtr ptr) 
        {
            if(ptr == System.IntPtr.Zero) return null;

            CamDebuggerLogAppender* e = (CamDebuggerLogAppender*)ptr.ToPointer();
            DebuggerLogAppender cs = new DebuggerLogAppender(EngineObjectConstructor.Init);
            System.IntPtr rep = new System.IntPtr(e);

            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

            // init here calls LogAppender.init, which reaches EngineObject.init, so every level
            // stores the pointer.
            cs.init(thisptr);
            cs.rep_ = rep;
            return cs;
        }

        /// <summary>
        /// Initializer.
        /// </summary>
        /// <param name="c">The construction mode.</param>
        protected DebuggerLogAppender(EngineObjectConstructor c) : base(c) { }
        
        /// <summary>
        /// Initializer.
        /// </summary>
        /// <param name="rep">The representation.</param>
        protected unsafe void init(System.IntPtr rep) 
        {
            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

            // base.init is LogAppender.init, so LogAppender.rep_ is set before this class's rep_.
            base.init(thisptr);
            rep_ = rep;
        }
    }
}

namespace Daldatec.Engine
{
    /// <summary>
    /// Outputs log messages to a rolling file. Writes the current log file to a given destination directory when certain
    /// conditions are met, such as reaching the maximum file size.
    /// </summary>
    [Engine]
    public class RollingFileLogAppender
        : LogAppender
    {
        /// <summary>
        /// Static constructor. Deals with polymorphic dispatch.
        /// </summary>
        unsafe static RollingFileLogAppender() 
        {
            System.IntPtr engPtr = (System.IntPtr)CamRollingFileLogAppender.GetClassIntPtr();
            // Gives Factory the rolling file appender's create for its native class pointer.
            Factory.RegisterCreateInstanceCallback(engPtr, RollingFileLogAppender.create);
        }

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        unsafe private System.IntPtr rep_;

        private static unsafe void init_Class() 
        {
            System.IntPtr engPtr = (System.IntPtr)CamRollingFileLogAppender.GetClassIntPtr();
            Factory.RegisterCreateInstanceCallback(engPtr, RollingFileLogAppender.create);
        }

        internal static unsafe EngineObject create(System.IntPtr ptr) 
        {
            // A null native pointer produces no wrapper.
            if(ptr == System.IntPtr.Zero) return null;

            CamRollingFileLogAppender* e = (CamRollingFileLogAppender*)ptr.ToPointer();
            RollingFileLogAppender cs = new RollingFileLogAppender(EngineObjectConstructor.Init);
            System.IntPtr rep = new System.IntPtr(e);

            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

            // Same chain as the debugger appender: this init calls LogAppender.init and then
            // stores rep_ here.
            cs.init(thisptr);
            cs.rep_ = rep;
            return cs;
        }

        /// <summary>
        /// Initializer.
        /// </summary>
        /// <param name="c">The construction mode.</param>
        protected RollingFileLogAppender(EngineObjectConstructor c) : base(c) { }
        
        /// <summary>
        /// Initializer.
        /// </summary>
        /// <param name="rep">The representation.</param>
        protected unsafe void init(System.IntPtr rep) 
        {
            System.IntPtr thisptr;
            {
                System.IntPtr thisptr_unboxed = rep;
                thisptr = new System.IntPtr(thisptr_unboxed.ToPointer());
            }

            // The base chain runs first; this class's rep_ is assigned last.
            base.init(thisptr);
            rep_ = rep;
        }
    }
}
