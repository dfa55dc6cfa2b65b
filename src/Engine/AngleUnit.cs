using System;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Represents an angle unit of the engine.
    /// </summary>
    [Daldatec.Internal.Engine.Engine]
    public class AngleUnit : ResourceObject
    {
        /// <summary>
        /// Registers the create instance function for the native angle unit class.
        /// </summary>
        static AngleUnit()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CEAngleUnit_GetType(), create);
            }
        }
        
        /// <summary>
        /// A null native pointer yields null instead of a wrapper.
        /// </summary>
        internal static EngineObject create(System.IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            AngleUnit ret = new AngleUnit(EngineObject.EngineObjectConstructor.Init);
            ret.init(ptr);
            return ret;
        }
        
        /// <summary>
        /// Notice! Internal routine, not to be used by applications.
        /// </summary>
        protected AngleUnit(EngineObject.EngineObjectConstructor tag) : base(tag)
        {
        }
    }
}
