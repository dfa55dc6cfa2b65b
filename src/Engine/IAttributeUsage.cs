using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Provides an interface to be used by an attribute aware object (such as a style) to share attribute definitions.
    /// </summary>
    /// <digest>Provides an interface to make attributes aware of each other.</digest>
    [Daldatec.Internal.Engine.Engine]
    public class IAttributeUsage : EngineObject
    {
        /// <summary>
        /// Native pointer to the engine attribute-usage object, kept beside the one the base class
        /// holds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        /// <summary>
        /// Registers the create instance function for "CEIAttributeUsage".
        /// </summary>
        /// <digest>
        /// Registers the create instance function for "CEIAttributeUsage".
        /// </digest>
        static IAttributeUsage()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CEIAttributeUsage_GetType(), 
                        create);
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
                        (IntPtr)CeDotnetNative.CEIAttributeUsage_GetType(), 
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
            // A null native pointer yields null instead of a wrapper.
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            unsafe
            {
                CamAttributeUsage* p = (CamAttributeUsage*)ptr.ToPointer();
                IAttributeUsage ret = new IAttributeUsage(
                    EngineObject.EngineObjectConstructor.Init);
                System.IntPtr rep = (IntPtr)p;
                System.IntPtr q = rep;
                ((EngineObject)ret).init(q);
                ret.rep_ = rep;
                return ret;
            }
        }
        
        protected IAttributeUsage(EngineObject.EngineObjectConstructor a)
            : base(a)
        {
        }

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
