/*
 * Wraps a native label organizing settings object as an EngineObject. The static constructor
 * registers create with Factory under the native class handle. When the factory is given a pointer
 * of that class, it calls create, which builds the wrapper and binds it to the pointer.
 */
using System;
using System.Diagnostics;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;
  
namespace Daldatec.Engine
{
	/*!
		Settings to efficiently organize individually positioned text labels.
		See @ref labelorganizing for an overview of text label organizing.
	*/
	[Engine]
	public partial class LabelOrganizingSettings : EngineObject 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static unsafe LabelOrganizingSettings()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.LabelOrganizingSettings_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.LabelOrganizingSettings_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}

		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null, so no wrapper exists for an absent native object.
			if (ptr == IntPtr.Zero)
				return null;

			CamLabelOrganizingSettings* nativePtr = (CamLabelOrganizingSettings*)ptr;
			LabelOrganizingSettings instance = new LabelOrganizingSettings(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = (IntPtr)nativePtr;
			// init passes the pointer to EngineObject and keeps it in rep_; the wrapper must not
			// be used before this step.
			instance.init((IntPtr)baseRep);
			instance.rep_ = baseRep;

			return instance;
		}

		
	    /// <summary>
	    /// Leaves the wrapper unbound until init runs.
	    /// </summary>
	    protected LabelOrganizingSettings(EngineObject.EngineObjectConstructor a) : base(a)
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
