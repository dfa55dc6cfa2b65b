/*
 * Wraps a native CamProjectOp in a managed ProjectOperator, a subclass of UnaryOperator. The
 * static constructor registers create with Factory under the pointer from Module1.jwm(). create
 * builds the wrapper, and init passes the native address down the base chain.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Daldatec.Internal.Engine;

namespace Daldatec.Engine
{
	/// <summary>
	/// Engine object that projects data into another coordinate system.
	/// </summary>
	[Engine]
	public class ProjectOperator : UnaryOperator
	{
		static unsafe ProjectOperator()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwm()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		private static unsafe void init_Class()
		{
			System.IntPtr ptr = new System.IntPtr((void*)(Module1.jwm()));
			Factory.RegisterCreateInstanceCallback(ptr, create);
		}
		
		/// <summary>
		/// For a non-zero ptr, init stores the address here and, through UnaryOperator.init, in
		/// UnaryOperator's rep_ too; create then writes the same rep_ again.
		/// </summary>
		internal unsafe static new EngineObject create(System.IntPtr ptr)
		{
			EngineObject retval = null;
			if (ptr != System.IntPtr.Zero)
			{
				CamProjectOp* rawobj = (CamProjectOp*)ptr.ToPointer();
				ProjectOperator csobj = new ProjectOperator(EngineObject.EngineObjectConstructor.Init);
				System.IntPtr rep = new System.IntPtr((void*)rawobj);
				System.IntPtr baseRep = new System.IntPtr(rep.ToPointer());
				csobj.init(baseRep);
				csobj.rep_ = rep;
				retval = csobj;
			}
			return retval;
		}
		
		/// <summary>
		/// Native address of the wrapped object; zero until init runs.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.IntPtr rep_ = new System.IntPtr(0);
		
		protected ProjectOperator(EngineObject.EngineObjectConstructor a) : 
				base(a)
		{
		}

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
