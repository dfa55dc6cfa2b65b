/*
 * Wraps a native DataSetSet object as a DataSet. The static constructor registers create with
 * Factory under the native class handle, and the factory calls create to build a wrapper around a
 * pointer of that class.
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
	public class DataSetSet : DataSet 
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		static unsafe DataSetSet()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.DataSetSet_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.DataSetSet_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}

		internal static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null rather than a wrapper.
			if (ptr == IntPtr.Zero)
				return null;

			CamDataSetSet* nativePtr = (CamDataSetSet*)ptr;
			DataSetSet instance = new DataSetSet(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = (IntPtr)nativePtr;
			// init hands the pointer up to DataSet as well, then keeps it in this class's own
			// private rep_.
			instance.init((IntPtr)baseRep);
			instance.rep_ = baseRep;

			return instance;
		}

		
		/// <summary>
		/// Builds an unbound wrapper; create binds it through init before returning it.
		/// </summary>
		protected DataSetSet(EngineObject.EngineObjectConstructor a)
			: base(a)
		{ }
		
		
	    protected unsafe void init(IntPtr rep)
	    {
	        IntPtr ctorParam = (IntPtr)rep;
	        base.init((IntPtr)ctorParam);
	        rep_ = rep;
	    }
	}
}
