/*
 * Wraps a native raster pointer in a managed engine object and reports the raster's native memory
 * to the garbage collector. The static constructor registers create with the factory under the
 * native raster type, so native pointers of that type come back as Raster instances. create
 * returns null for a zero pointer; otherwise it builds the object and calls init. init passes the
 * pointer to the base class, keeps it in rep_, reads the native allocation size into mem_ and adds
 * that size as memory pressure. FinalRelease later removes the same amount.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
    /// <summary>
    /// Represents a raster image.
    /// </summary>
    /// <digest>Represents a raster.</digest>
    [Daldatec.Internal.Engine.Engine]
    public class Raster : EngineObject
    {
        /// <summary>
        /// Native raster pointer, stored next to the base class's copy and passed to the memory
        /// size query.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.IntPtr rep_;
        
        /// <summary>
        /// Bytes reported as memory pressure; FinalRelease subtracts exactly this value, so it must
        /// match what init added.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 mem_;
        
        /// <summary>
        /// Registers the create instance function for "CERaster".
        /// </summary>
        /// <digest>
        /// Registers the create instance function for "CERaster".
        /// </digest>
        static Raster()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CERaster_GetType(), 
                        create);
            }
        }
        
        private static void init_Class()
        {
            unsafe
            {
                Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(
                        (IntPtr)CeDotnetNative.CERaster_GetType(), create);
            }
        }
        
        /// <remarks>
        /// 
        /// <para>Notice! This method is not meant to be used by the customer.</para>
        /// 
        /// </remarks>
        internal static EngineObject create(System.IntPtr ptr)
        {
            if (ptr == System.IntPtr.Zero)
            {
                return null;
            }
            unsafe
            {
                CamRaster* p = (CamRaster*)ptr.ToPointer();
                Raster ret = new Raster(EngineObject.EngineObjectConstructor.Init);
                System.IntPtr rep = (IntPtr)p;
                ret.init(rep);
                return ret;
            }
        }
        
        protected Raster(EngineObject.EngineObjectConstructor a)
            : base(a)
        {
        }
        
        protected void init(System.IntPtr rep)
        {
            unsafe
            {
                CamRaster* p = (CamRaster*)rep.ToPointer();
                Int64 memEstimate;
                base.init(new System.IntPtr(rep.ToPointer()));
                rep_ = rep;
                memEstimate = (long)CeDotnetNative.CERaster_getAllocatedMemoryInBytes(
                        p);
                mem_ = memEstimate;
                // AddMemoryPressure throws for zero or negative sizes, so only a positive estimate
                // is reported; a size of 0 adds nothing.
                if (0L < memEstimate)
                {
                    System.GC.AddMemoryPressure(memEstimate);
                }
            }
        }
        #region Finalization
        
        /// <digest>Defines what is to be done prior to destroying the native object.</digest>
        protected override void FinalRelease()
        {
            Int64 memEstimate = mem_;
            // Mirrors the check in init, so a raster that added nothing removes nothing.
            if (0L < memEstimate)
            {
                System.GC.RemoveMemoryPressure(memEstimate);
            }
        }
        #endregion
    }
}
