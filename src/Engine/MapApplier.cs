/*
 * Wraps a native CamMapApplier pointer in a managed MapApplier, a ResourceObject. The static
 * constructor registers create with the factory under the type id from Module1.kaz. create builds
 * a new wrapper for every non-zero pointer, and init passes the pointer to the base before storing
 * it in rep_. DirectionMapApplier and TiledMapApplier derive from this class and hide create with
 * their own.
 */
#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Diagnostics;

	[global::Daldatec.Internal.Engine.Engine()]
	public class MapApplier : global::Daldatec.Engine.ResourceObject
	{
		#region Class Members

		#region Methods

		static unsafe MapApplier()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.kaz());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);
		}

		static unsafe void init_Class()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.kaz());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);
		}

		/// <summary>
		/// Returns null for a zero pointer, and otherwise a fresh MapApplier with no lookup of
		/// earlier wrappers.
		/// </summary>
		internal static unsafe global::Daldatec.Engine.EngineObject create(System.IntPtr ptr)
		{
			if (ptr == System.IntPtr.Zero)
			{
				return null;
			}

			global::Daldatec.Engine.MapApplier result = null;
			CamMapApplier* rep = (CamMapApplier*)ptr.ToPointer();

			result = new MapApplier(EngineObject.EngineObjectConstructor.Init);

			// All three locals hold ptr's address, so init and the rep_ assignment store the same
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

		protected MapApplier(EngineObject.EngineObjectConstructor obj) : base(obj)
		{
		}

		#endregion  // Constructors

		#region Methods

		/// <summary>
		/// Hides the base init: base.init runs first, then rep_ keeps the pointer for this class.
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
