using System;
using System.Diagnostics;
using System.Security;
using System.Security.Permissions;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;
  
namespace Daldatec.Engine
{
	/*!
		A MultiFileDataSet is a data set consisting of a number of other data
		sets. More precisely it is a data set that has a collection.
	*/
	[Engine]
	public class MultiFileDataSet : FileDataSet
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
		
		/// <summary>
		/// Registers its own native class, so MultiFileDataSet pointers produce this type rather
		/// than FileDataSet.
		/// </summary>
		static unsafe MultiFileDataSet()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.MultiFileDataSet_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}
		
		private static unsafe void init_Class()
		{
			// Register native type
			IntPtr createFuncPtr = (IntPtr)Api.MultiFileDataSet_getClass();
			Factory.RegisterCreateInstanceCallback(createFuncPtr, new CreateInstanceCallback(create));
		}

		internal static unsafe EngineObject create(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
				return null;

			// The pointer is typed as the multi-file native class. FileDataSet.init and base.init
			// both receive this same address.
			CamMultiFileDataSet* nativePtr = (CamMultiFileDataSet*)ptr;
			MultiFileDataSet instance = new MultiFileDataSet(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr baseRep = (IntPtr)nativePtr;
			instance.init((IntPtr)baseRep);
			instance.rep_ = baseRep;

			return instance;
		}

		
		protected MultiFileDataSet(EngineObject.EngineObjectConstructor a)
			: base(a)
		{ }
		
		
	    /// <summary>
	    /// This hides FileDataSet.init rather than overriding it. Each level keeps its own rep_
	    /// field, and every one of them is set to the same pointer.
	    /// </summary>
	    protected unsafe void init(IntPtr rep)
	    {
	        IntPtr ctorParam = (IntPtr)rep;
	        base.init((IntPtr)ctorParam);
	        rep_ = rep;
	    }
	
	}
}
