/*
 * Wraps a native CamSnapshot pointer in a managed Snapshot that derives directly from
 * EngineObject. The static constructor gives the factory the type id from Module1.jyj together
 * with create. Each create call with a non-zero pointer builds a new Snapshot, and init hands the
 * pointer to EngineObject before keeping it in rep_. The protected constructor only passes its tag
 * on, so a Snapshot is made ready only through create and init.
 */
#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Diagnostics;

	[global::Daldatec.Internal.Engine.Engine()]
	public partial class Snapshot : global::Daldatec.Engine.EngineObject
	{
		#region Class Members

		#region Methods

		static unsafe Snapshot()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.jyj());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);
		}

		static unsafe void init_Class()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.jyj());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);
		}

		/// <summary>
		/// A zero pointer returns null. Every other call builds a new wrapper, even for a pointer
		/// already wrapped.
		/// </summary>
		internal static unsafe global::Daldatec.Engine.EngineObject create(System.IntPtr ptr)
		{
			if (ptr == System.IntPtr.Zero)
			{
				return null;
			}

			global::Daldatec.Engine.Snapshot result = null;
			CamSnapshot* rep = (CamSnapshot*)ptr.ToPointer();

			result = new Snapshot(EngineObject.EngineObjectConstructor.Init);

			// loc1, loc2 and loc3 all carry ptr's address, so init and rep_ receive the same
			// value.
			IntPtr loc1 = new global::System.IntPtr(rep);
			IntPtr loc2 = loc1;
			IntPtr loc3 = new global::System.IntPtr(loc2.ToPointer());

			result.init(loc3);
			result.rep_ = loc2;

			return result;
		}

		#endregion // Methods

		#region Fields

		#endregion // Fields

		#endregion // Class Members

		#region Instance Members

		#region Constructors

		protected Snapshot(EngineObject.EngineObjectConstructor a) : base(a)
		{
		}

		#endregion  // Constructors

		#region Methods

		/// <summary>
		/// Hides EngineObject's init: the base gets the pointer first, then rep_ stores it.
		/// </summary>
		protected new unsafe void init(System.IntPtr rep)
		{
			var loc1 = new global::System.IntPtr(rep.ToPointer());

			base.init(loc1);
			this.rep_ = rep;
		}

		#endregion // Methods

		#region Properties

		#endregion // Properties

		#region Fields

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.IntPtr rep_;

		#endregion // Fields

		#endregion // Instance Members

	}
}
#pragma warning restore 1591
