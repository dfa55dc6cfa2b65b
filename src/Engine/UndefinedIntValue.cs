using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Represents an undefined value.
    /// </summary>
    /// <digest>Represents an undefined value.</digest>
    [Daldatec.Internal.Engine.Engine]
    public class UndefinedIntValue : UndefinedValue
    {
        /// <summary>
        /// Native pointer to the engine's undefined-int object, kept beside the one the base class
        /// holds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        /// <summary>
        /// Registers the create instance function for "CEUndefinedIntValue".
        /// </summary>
        /// <digest>
        /// Registers the create instance function for "CEUndefinedIntValue".
        /// </digest>
        static UndefinedIntValue()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CEUndefinedIntValue_GetType(), 
                        create);
            }
        }
        
        /// <summary>
        /// Does the same registration as the static constructor, so a second call registers the
        /// same callback again for this engine type.
        /// </summary>
        private static void init_Class()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CEUndefinedIntValue_GetType(), 
                        create);
            }
        }
        
        /// <remarks>
        /// 
        /// <para>Notice! This method is not meant to be used by the customer.</para>
        /// 
        /// </remarks>
        internal static EngineObject create(System.IntPtr ptr)
        {
            // A null native pointer maps to a null managed reference rather than to a wrapper with
            // no object behind it.
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            unsafe
            {
                CamUndefinedIntValue* p = (CamUndefinedIntValue*)ptr.ToPointer();
                // The Init tag picks the constructor that takes no native pointer, so the wrapper
                // exists before any pointer is attached.
                UndefinedIntValue ret = new UndefinedIntValue(EngineObject.EngineObjectConstructor.Init);
                System.IntPtr rep = (IntPtr)p;
                System.IntPtr q = rep;
                ret.init(q);
                ret.rep_ = rep;
                return ret;
            }
        }
        
        /// <summary>
        /// Notice! Internal routine, not to be used by applications.
        /// </summary>
        protected UndefinedIntValue(EngineObject.EngineObjectConstructor tag) : base(tag)
        {
        }
        
        /// <summary>
        /// Notice! Internal routine, not to be used by applications.
        /// </summary>
        protected void init(System.IntPtr rep)
        {
            unsafe
            {
                // The base class has to hold the pointer before this class keeps its own copy.
                base.init(new System.IntPtr(rep.ToPointer()));
                rep_ = rep;
            }
        }
    }
}
