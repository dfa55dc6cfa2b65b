/*
 * Wraps a native SVG symbol object as a Symbol. Factory finds create through the registration that
 * init_Class makes when the static constructor runs, keyed by the native class name. create turns
 * a nonzero native pointer into a wrapper whose base and rep_ both receive that address.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// The SvgSymbol defines the appearance of a symbol (attached to a point location) using an inmemory XML representation, using the SVG file format.
	/// </summary>
	[Daldatec.Internal.Engine.EngineAttribute()]
	public class SvgSymbol: Symbol
	{

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
	
		static SvgSymbol()
		{
			init_Class();
		}

		private static unsafe void init_Class()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.SvgSymbolClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(SvgSymbol.create));
		}
		
		internal new static unsafe EngineObject create(IntPtr ptr)
		{
			if (ptr == IntPtr.Zero)
			{
				return null;
			}

			CamSvgSymbol* rep;

			unsafe
			{
				rep = (CamSvgSymbol*)(ptr.ToPointer());
			}
				
			// The tagged constructor only forwards to the base, so the object has no native link
			// until init runs.
			SvgSymbol obj = new SvgSymbol(EngineObject.EngineObjectConstructor.Init);
			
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
		
		protected SvgSymbol(EngineObject.EngineObjectConstructor a): base(a)
		{
		}		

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
