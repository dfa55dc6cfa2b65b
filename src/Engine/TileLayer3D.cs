/*
 * Wraps native CamTileLayer3D layers and keeps at most one managed wrapper per native layer. A
 * static InstanceMap keyed by the ulong from Module1.jen links layers to wrappers: init adds an
 * entry, FinalRelease removes it, and CleanUp clears all entries. create is registered with the
 * factory under the type id from Module1.kah; it looks the layer up under the map's lock and
 * builds a wrapper only on a miss.
 */
#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Diagnostics;

	[global::Daldatec.Internal.Engine.Engine()]
	public class TileLayer3D : global::Daldatec.Engine.LayerSet
	{
		#region Instance Members

		#region Constructors

		protected TileLayer3D(EngineObject.EngineObjectConstructor obj) : base(obj)
		{
		}

		#endregion  // Constructors

		#region Methods

		protected new unsafe void init(System.IntPtr rep)
		{
			var loc1 = new global::System.IntPtr(rep.ToPointer());

			base.init(loc1);
			this.rep_ = rep;

			// create calls this while holding the map's lock, so for other create calls the lookup
			// and this Add happen as one step.
			instances_.Add((ulong)Module1.jen((CamLayer*)rep.ToPointer()), this);
		}

		protected override unsafe void FinalRelease()
		{
			// The key comes from the same jen call as in init, so the entry removed is the one
			// init added; base.FinalRelease runs after.
			instances_.Remove((ulong)Module1.jen((CamLayer*)this.rep_.ToPointer()));

			base.FinalRelease();
		}

		protected override void RestoreEvents(ulong instanceId)
		{
			base.RestoreEvents(instanceId);
		}

		#endregion // Methods

		#region Properties
		#endregion // Properties

		#region Fields

		[System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.IntPtr rep_;
		#endregion // Fields

		#endregion // Instance Members

		#region Class Members

		#region Constructors

		#endregion  // Constructors

		#region Methods

		private static void CleanUp()
		{
			instances_.Clear();
		}

		static TileLayer3D()
		{
			init_Class();
		}

		private static unsafe void init_Class()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.kah());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);

			// The null check stops a second init_Class call from replacing the map or registering
			// CleanUp twice.
			if (instances_ == null)
			{
				instances_ = new Daldatec.Internal.Engine.InstanceMap<global::Daldatec.Engine.TileLayer3D>();
				Daldatec.Internal.Engine.Api.RegisterForCleanUp(CleanUp);
			}
		}

		internal static unsafe global::Daldatec.Engine.EngineObject create(System.IntPtr ptr)
		{
			if (ptr == System.IntPtr.Zero)
			{
				return null;
			}

			global::Daldatec.Engine.TileLayer3D tmp = null;
			CamTileLayer3D* rep = (CamTileLayer3D*)ptr.ToPointer();
			global::Daldatec.Engine.TileLayer3D result = null;

			lock (instances_.SyncObject)
			{
				var repHandle = unchecked((ulong)Module1.jen((CamLayer*)rep));
				tmp = null;

				instances_.TryGetInstance(repHandle, out tmp);

				if (tmp != null)
				{
					// Returning inside the lock block still releases the lock. An existing wrapper
					// comes back without a second RestoreEvents.
					return tmp;
				}
				else
				{
					result = new global::Daldatec.Engine.TileLayer3D(EngineObject.EngineObjectConstructor.Init);

					IntPtr loc1 = new global::System.IntPtr(rep);

					result.init(loc1);
					// RestoreEvents runs only after init has put the wrapper in the map with its
					// pointer.
					result.RestoreEvents(repHandle);
				}
			}

			return result;
		}

		#endregion // Methods

		#region Properties
		#endregion // Properties

		#region Fields
		#endregion // Fields

		#region Members

		private static Daldatec.Internal.Engine.InstanceMap<global::Daldatec.Engine.TileLayer3D> instances_;

		#endregion // Members

		#endregion // Class Members

	}
}
#pragma warning restore 1591
