/*
 * Wraps a native complex line object in a managed LineStyle. When the type is first used, its
 * static constructor registers create with Factory under the native class name, so Factory can
 * turn a native pointer of that class into a ComplexLineStyle. create builds the wrapper and sends
 * the pointer up the base chain through init before keeping it in rep_.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// The ComplexLineStyle defines the appearance of a line with an arbitrary texture. With this LineStyle it is
	/// possible to draw a "pencil like" line or other "ribbon like" patterns.
	/// </summary>
	[global::Daldatec.Internal.Engine.EngineAttribute()]
	public class ComplexLineStyle: LineStyle
	{

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private IntPtr rep_;
	
		static unsafe ComplexLineStyle()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.ComplexLineStyleClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(ComplexLineStyle.create));
		}

		private static unsafe void init_Class()
		{
			IntPtr classRuntimeName = new IntPtr((void*)NativeModule.ComplexLineStyleClassName());

			Factory.RegisterCreateInstanceCallback(classRuntimeName, new CreateInstanceCallback(ComplexLineStyle.create));
		}
		
		internal new static unsafe EngineObject create(IntPtr ptr)
		{
			// A zero pointer yields null, not a wrapper without a native object.
			if (ptr == IntPtr.Zero)
			{
				return null;
			}

			CamComplexLine* rep;

			unsafe
			{
				rep = (CamComplexLine*)(ptr.ToPointer());
			}
				
			ComplexLineStyle obj = new ComplexLineStyle(EngineObject.EngineObjectConstructor.Init);
			
			IntPtr repBase, repIntPtr;
			
			unsafe
			{
				repIntPtr = new IntPtr(rep);
				repBase = new IntPtr(repIntPtr.ToPointer());
			}

			// The base wrappers receive the address before rep_ is set here, and the next line
			// stores the same value once more.
			obj.init(repBase);

			obj.rep_ = repIntPtr;
			
			return obj;
		}
		
		protected ComplexLineStyle(EngineObject.EngineObjectConstructor a): base(a)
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
