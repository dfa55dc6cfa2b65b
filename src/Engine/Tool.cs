/*
 * Wraps a native CamTool and passes UI input to it. The ITool methods forward key, mouse, wheel
 * and timer events to native calls, and each returns the native result. OnConnect keeps the host
 * control and a state-change delegate, then connects the native tool to a view. When the native
 * side reports a state change, OnStateChanged uses reflection on the control to set its Capture
 * property and call its SetCursor method. OnDisconnect releases both fields after the native
 * disconnect.
 */
using System;
using System.Diagnostics;
using System.Reflection;

using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    [Engine]
    public partial class Tool : EngineObject, ITool 
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IntPtr rep_;
        /// <summary>
        /// The control passed to OnConnect; it is null before connect and after disconnect, and
        /// OnStateChanged dereferences it.
        /// </summary>
        protected object control_;

        static unsafe Tool() 
        {
            // Registers create under the key from Module1.kcf for native tools of this kind.
            IntPtr key = new IntPtr(Module1.kcf());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        private unsafe static void init_Class()
        {
            IntPtr key = new IntPtr(Module1.kcf());
            Factory.RegisterCreateInstanceCallback(key, create);
        }

        internal static unsafe EngineObject create(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero)
            {
                // A zero pointer returns null instead of a wrapper.
                return null;
            }

            CamTool* cptr = (CamTool*)ptr.ToPointer();

            Tool instance = new Tool(EngineObjectConstructor.Init);
            IntPtr tmpptr = new IntPtr(cptr);
            IntPtr basePtr = new IntPtr(tmpptr.ToPointer());
            instance.init(basePtr);
            instance.rep_ = tmpptr;
            return instance;
        }

        protected Tool(EngineObjectConstructor a) : base(a)
        {
        }

        protected unsafe void init(IntPtr rep)
        {
            IntPtr basePtr = new IntPtr(rep.ToPointer());
            base.init(basePtr);
            rep_ = rep;
        }

        /// <summary>
        /// Kept here while connected, so the native tool can report its state changes.
        /// </summary>
        private CamTool_stateChanged stateChanged_;

        public unsafe bool IsActive()
        {
            // Returns the native tool's active flag directly.
            return CamTool_isActive((CamTool*)rep_.ToPointer());
        }

        /// <summary>
        /// Keeps the control for OnStateChanged and connects the native tool to the view.
        /// </summary>
        public unsafe void OnConnect(object control, View view)
        {
            // control_ is set before the native connect, so a state change reported during or
            // after connect finds it.
            control_ = control;
            stateChanged_ = new CamTool_stateChanged(StateChanged);
            // The delegate passed here is the one held in stateChanged_, so it stays referenced
            // until OnDisconnect.
            CamTool_connect((CamTool*)rep_.ToPointer(), (CamView*)view.NativePointer.ToPointer(), stateChanged_);
        }

        public unsafe void OnDisconnect()
        {
            // The native tool is disconnected before the fields are cleared, so callbacks that
            // arrive up to that point still see control_.
            CamTool_disconnect((CamTool*)rep_.ToPointer());
            stateChanged_ = null;
            control_ = null;
        }

        public unsafe bool OnKeyDown(int key, bool shift, bool ctrl, bool alt)
        {
            // The bool comes from the native handler as is, for the caller to read.
            return CamTool_onKeyDown((CamTool*)rep_.ToPointer(), key, shift, ctrl, alt);
        }

        public unsafe bool OnKeyUp(int key, bool shift, bool ctrl, bool alt)
        {
            return CamTool_onKeyUp((CamTool*)rep_.ToPointer(), key, shift, ctrl, alt);
        }

        public unsafe bool OnMouseDoubleClick(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt)
        {
            // The button flags are passed as their int value, with no mapping.
            return CamTool_onMouseDoubleClick((CamTool*)rep_.ToPointer(), (int)button, x, y, shift, ctrl, alt);
        }

        public unsafe bool OnMouseDown(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt)
        {
            return CamTool_onMouseDown((CamTool*)rep_.ToPointer(), (int)button, x, y, shift, ctrl, alt);
        }

        public unsafe bool OnMouseMove(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt)
        {
            return CamTool_onMouseMove((CamTool*)rep_.ToPointer(), (int)button, x, y, shift, ctrl, alt);
        }

        public unsafe bool OnMouseUp(MouseButtons button, int x, int y, bool shift, bool ctrl, bool alt)
        {
            return CamTool_onMouseUp((CamTool*)rep_.ToPointer(), (int)button, x, y, shift, ctrl, alt);
        }

        public unsafe bool OnMouseWheel(Int32 delta, int x, int y, bool shift, bool ctrl, bool alt)
        {
            // delta is passed unchanged, along with the position and modifier flags.
            return CamTool_onMouseWheel((CamTool*)rep_.ToPointer(), delta, x, y, shift, ctrl, alt);
        }

        public unsafe bool OnTimer(int deltaTime)
        {
            // deltaTime is passed unchanged to the native timer handler.
            return CamTool_onTimer((CamTool*)rep_.ToPointer(), deltaTime);
        }

        private unsafe void StateChanged(CamTool* sender, int state, int capture)
        {
            // The sender pointer is ignored; the state goes to this wrapper's control_.
            OnStateChanged(state, capture);
        }

        /// <summary>
        /// capture 1 sets the control's Capture to true, 2 sets it to false, and any other value
        /// leaves it unchanged. Every state except 12 is passed to SetCursor. For example, state 3
        /// with capture 0 only calls SetCursor(3).
        /// </summary>
        protected void OnStateChanged(int state, int capture)
        {
            if (capture == 1)
            {
                Type t = control_.GetType();
                if (t != null)
                {
                    // Walks up to the first base type in the Daldatec.Engine namespace so the
                    // lookup finds members declared there, including non-public ones.
                    while (!t.FullName.StartsWith("Daldatec.Engine."))
                    {
                        t = t.BaseType;
                        if (t == null)
                        {
                            break;
                        }
                    }
                }

                // The property is looked up by name on the type found above, whether public or
                // not, and set only if it exists.
                PropertyInfo pi = t.GetProperty("Capture", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (pi != null)
                {
                    pi.SetValue(control_, true, null);
                }
            }
            else if (capture == 2)
            {
                // Same type walk as above, this time to clear Capture.
                Type t = control_.GetType();
                if (t != null)
                {
                    while (!t.FullName.StartsWith("Daldatec.Engine."))
                    {
                        t = t.BaseType;
                        if (t == null)
                        {
                            break;
                        }
                    }
                }

                PropertyInfo pi = t.GetProperty("Capture", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (pi != null)
                {
                    pi.SetValue(control_, false, null);
                }
            }
            // Any state value other than 12 goes to SetCursor; 12 leaves the cursor unchanged.
            if (state != 12)
            {
                Type t = control_.GetType();
                if (t != null)
                {
                    while (!t.FullName.StartsWith("Daldatec.Engine."))
                    {
                        t = t.BaseType;
                        if (t == null)
                        {
                            break;
                        }
                    }
                }

                // SetCursor is found by name, whether public or not, and invoked with the state
                // boxed as an int. If it is missing, nothing happens.
                MethodInfo mi = t.GetMethod("SetCursor", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (mi != null)
                {
                    object[] parameters = new object[1];
                    parameters[0] = state;
                    mi.Invoke(control_, parameters);
                }
            }
        }
    }
}
