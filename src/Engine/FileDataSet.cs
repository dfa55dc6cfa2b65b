/*
 * Wraps a native FileDataSet object as a DataSet. The static constructor registers create with
 * Factory under the native class handle, so the factory can build this wrapper for such pointers.
 */
using System;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;
  
namespace Daldatec.Engine
{
    [Engine]
    public class FileDataSet : DataSet
    {
	    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    	IntPtr rep_;
    	
		static unsafe FileDataSet()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.FileDataSet_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.FileDataSet_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}

		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null.
			if (ptr == IntPtr.Zero)
				return null;

			CamFileDataSet* nativePtr = (CamFileDataSet*)ptr;
			FileDataSet instance = new FileDataSet(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = (IntPtr)nativePtr;
			// The pointer is passed up the init chain to DataSet and is also stored here, because
			// each class level keeps its own private rep_.
			instance.init((IntPtr)baseRep);
			instance.rep_ = baseRep;

			return instance;
		}

		
	    /// <summary>
	    /// Builds an unbound wrapper; create binds it through init before returning it.
	    /// </summary>
	    protected FileDataSet(EngineObject.EngineObjectConstructor a)
		    : base(a)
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
