/*
 * Wraps a native raster symbol as a Symbol. Its static constructor calls init_Class once, which
 * registers create with Factory under the native class name, so Factory can build a RasterSymbol
 * from a native pointer of that class.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// A RasterSymbol is a Symbol that has a raster image as content.
	/// </summary>
	[Daldatec.Internal.Engine.EngineAttribute()]
	public class RasterSymbol: Symbol
	{

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
	
		static RasterSymbol()
		{
			init_Class();
		}

		private static unsafe void init_Class()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.RasterSymbolClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(RasterSymbol.create));
		}
		
		internal new static unsafe EngineObject create(IntPtr ptr)
		{
			// Zero maps to null, so callers get no wrapper for a missing native object.
			if (ptr == IntPtr.Zero)
			{
				return null;
			}

			CamRasterSymbol* rep;

			unsafe
			{
				rep = (CamRasterSymbol*)(ptr.ToPointer());
			}
				
			RasterSymbol obj = new RasterSymbol(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr repBase, repIntPtr;
			
			unsafe
			{
				repIntPtr = new IntPtr(rep);
				repBase = new IntPtr(repIntPtr.ToPointer());
			}

			obj.init(repBase);

			obj.rep_ = repIntPtr;
			
			return obj;
		}
		
		protected RasterSymbol(EngineObject.EngineObjectConstructor a): base(a)
		{
		}		

		/// <summary>
		/// Passes the address to the base Symbol wrapper first, then keeps it in rep_.
		/// </summary>
		protected new void init(IntPtr rep)
		{
			IntPtr repOrig;

			unsafe
			{
				repOrig = new IntPtr(rep.ToPointer());
			}

			base.init(repOrig);

			rep_ = rep;
		}

	}
}
