/*
 * Wraps a native CamGenerator in a managed Generator, an Operator subclass. The static constructor
 * runs when the type is first used and registers create with Factory under the pointer from
 * Module1.jwb(). create turns a native pointer into a wrapper.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Engine object that produces output 
	/// </summary>
	[Engine]
	public class Generator : Operator
	{
		static unsafe Generator()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwb()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwb()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// A zero pointer yields null; any other is cast to CamGenerator* and back, so rep equals
		/// ptr.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamGenerator* rawobj = (CamGenerator*)ptr.ToPointer();
				Generator csobj = new Generator(EngineObject.EngineObjectConstructor.Init);
				System.IntPtr rep = new System.IntPtr((void*)rawobj);
				System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
				csobj.init(baseRep);
				csobj.rep_ = rep;
				retval = csobj;
			}
			return retval;
		}
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.IntPtr rep_ = new System.IntPtr(0);
		
		protected Generator(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

		/// <summary>
		/// Base init runs before rep_ is set; create then assigns rep_ once more with the same
		/// value.
		/// </summary>
		protected unsafe void init(System.IntPtr rep)
		{
			System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
			base.init(baseRep);
			rep_ = rep;
		}
		#region Suppliment
		#endregion
	}
}
