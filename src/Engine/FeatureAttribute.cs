using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Represents a feature attribute.
    /// </summary>
    /// <digest>Represents a feature attribute.</digest>
    [Daldatec.Internal.Engine.Engine]
    public class FeatureAttribute : EngineObject
    {
        /// <summary>
        /// Native pointer to the engine feature-attribute object, kept beside the one the base
        /// class holds.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        /// <summary>
        /// Registers the create instance function for "CEFeatureAttribute".
        /// </summary>
        /// <digest>
        /// Registers the create instance function for "CEFeatureAttribute".
        /// </digest>
        static FeatureAttribute()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CEFeatureAttribute_GetType(), 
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
                        (IntPtr)CeDotnetNative.CEFeatureAttribute_GetType(), 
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
                CamFeatureAttribute* p = (CamFeatureAttribute*)ptr.ToPointer(
                        );
                FeatureAttribute ret = new FeatureAttribute(
                    EngineObject.EngineObjectConstructor.Init);
                System.IntPtr rep = (IntPtr)p;
                System.IntPtr q = rep;
                ((EngineObject)ret).init(q);
                ret.rep_ = rep;
                return ret;
            }
        }
        
        protected FeatureAttribute(EngineObject.EngineObjectConstructor a)
            : base(a)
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
