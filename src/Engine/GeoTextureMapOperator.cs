/*
 * Wraps a native CamGeoTextureMapOp pointer in a managed GeoTextureMapOperator. The static
 * constructor registers create with the factory under the type id from Module1.kbl, and the
 * factory calls create whenever it needs a wrapper for such a pointer. create builds a new object
 * each time, with no lookup of earlier wrappers. init then passes the pointer to the Operator base
 * chain before rep_ stores it.
 */
#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Diagnostics;

	[global::Daldatec.Internal.Engine.Engine()]
	public class GeoTextureMapOperator : global::Daldatec.Engine.Operator
	{
		#region Class Members

		#region Methods

		static unsafe GeoTextureMapOperator()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.kbl());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);
		}

		static unsafe void init_Class()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.kbl());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);
		}

		/// <summary>
		/// A zero pointer returns null. Any other pointer is cast to CamGeoTextureMapOp* and
		/// wrapped in a fresh object.
		/// </summary>
		internal static unsafe global::Daldatec.Engine.EngineObject create(System.IntPtr ptr)
		{
			if (ptr == System.IntPtr.Zero)
			{
				return null;
			}

			global::Daldatec.Engine.GeoTextureMapOperator result = null;
			CamGeoTextureMapOp* rep = (CamGeoTextureMapOp*)ptr.ToPointer();

			result = new GeoTextureMapOperator(EngineObject.EngineObjectConstructor.Init);

			// All three locals carry ptr's address, so init and the later rep_ assignment store
			// the same value.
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

		protected GeoTextureMapOperator(EngineObject.EngineObjectConstructor obj) : base(obj)
		{
		}

		#endregion  // Constructors

		#region Methods

		/// <summary>
		/// Hides the base init: the base chain gets the pointer first, then rep_ keeps it for this
		/// class.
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
