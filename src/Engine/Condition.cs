using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Defines conditions when symbols should be shown.
    /// </summary>
    /// <digest>Defines conditions when symbols should be shown.</digest>
    [Daldatec.Internal.Engine.Engine]
    public class Condition : ResourceObject
    {
        /// <summary>
        /// Native pointer to the engine condition object, kept beside the one the resource base
        /// class holds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        /// <summary>
        /// Registers the create instance function for "CECondition".
        /// </summary>
        /// <digest>
        /// Registers the create instance function for "CECondition".
        /// </digest>
        static Condition()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CECondition_GetType(), create);
            }
        }
        
        /// <summary>
        /// Repeats the static constructor's registration of the create callback.
        /// </summary>
        private static void init_Class()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CECondition_GetType(), create);
            }
        }
        
        /// <remarks>
        /// 
        /// <para>Notice! This method is not meant to be used by the customer.</para>
        /// 
        /// </remarks>
        internal static EngineObject create(System.IntPtr ptr)
        {
            // A null native pointer yields null instead of a Condition wrapper.
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            unsafe
            {
                CamCondition* p = (CamCondition*)ptr.ToPointer();
                Condition ret = new Condition(
                    EngineObject.EngineObjectConstructor.Init);
                System.IntPtr rep = (IntPtr)p;
                System.IntPtr q = rep;
                ((ResourceObject)ret).init(q);
                ret.rep_ = rep;
                return ret;
            }
        }
        
        /// <summary>
        /// Notice! Internal routine, not to be used by applications.
        /// </summary>
        protected Condition(EngineObject.EngineObjectConstructor tag) : base(tag)
        {
        }
        
        /// <summary>
        /// Notice! Internal routine, not to be used by applications.
        /// </summary>
        protected void init(System.IntPtr rep)
        {
            unsafe
            {
                // The base class takes the pointer before this class keeps its own copy.
                base.init(new System.IntPtr(rep.ToPointer()));
                rep_ = rep;
            }
        }
    }
}
