/*
 * Wraps a native leader line settings object as an EngineObject. The static constructor registers
 * create with Factory under the native class handle, so the factory can turn such a pointer into
 * this wrapper.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;
  
namespace Daldatec.Engine
{
	/*!
		Settings for leader lines.
	*/
	[Engine]
	public partial class LeadLineSettings : EngineObject 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static unsafe LeadLineSettings()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.LeadLineSettings_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.LeadLineSettings_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}

		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null.
			if (ptr == IntPtr.Zero)
				return null;

			CamLeadLineSettings* nativePtr = (CamLeadLineSettings*)ptr;
			LeadLineSettings instance = new LeadLineSettings(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = (IntPtr)nativePtr;
			// init passes the pointer to EngineObject and keeps it in this class's rep_.
			instance.init((IntPtr)baseRep);
			instance.rep_ = baseRep;

			return instance;
		}

		
	    /// <summary>
	    /// Leaves the wrapper unbound; create calls init right after.
	    /// </summary>
	    protected LeadLineSettings(EngineObject.EngineObjectConstructor a) : base(a)
	    {
	    }
		
	    protected unsafe void init(IntPtr rep)
	    {
	        IntPtr ctorParam = (IntPtr)rep;
	        base.init((IntPtr)ctorParam);
	        rep_ = rep;
	    }
    }
}
