#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Diagnostics;

	[global::Daldatec.Internal.Engine.Engine()]
	public partial class BitmapDrawable : global::Daldatec.Engine.Drawable
	{
		#region Instance Members

		#region Constructors

		protected BitmapDrawable(EngineObject.EngineObjectConstructor obj) : base(obj)
		{
		}

		#endregion  // Constructors

		#region Methods

		/// <summary>
		/// Keeps the pointer and registers this wrapper under the native instance id.
		/// </summary>
		protected unsafe void init(System.IntPtr rep)
		{
			base.init(rep);
			rep_ = rep;
			instances_.Add(Daldatec.Internal.Engine.Api.Drawable_getInstanceId((CamDrawable*)rep.ToPointer()), this);
		}

		/// <summary>
		/// Drops the map entry, so a later create builds a fresh wrapper.
		/// </summary>
		protected override unsafe void FinalRelease()
		{
			instances_.Remove(Daldatec.Internal.Engine.Api.Drawable_getInstanceId((CamDrawable*)rep_.ToPointer()));
		}

		/// <summary>
		/// No events to restore for this type.
		/// </summary>
		protected override void RestoreEvents(ulong instanceId)
		{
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

		/// <summary>
		/// Returns the wrapper already kept for the native instance id, or builds and registers a
		/// new one. A zero pointer gives null.
		/// </summary>
		internal static unsafe EngineObject create(System.IntPtr ptr)
		{
			if (ptr == System.IntPtr.Zero)
			{
				return null;
			}
			global::Daldatec.Engine.BitmapDrawable instance = null;
			// Lookup and registration share the map's lock, so one native drawable gets one wrapper.
			lock (instances_.SyncObject)
			{
				ulong instanceId = Daldatec.Internal.Engine.Api.Drawable_getInstanceId((CamDrawable*)ptr.ToPointer());
				instances_.TryGetInstance(instanceId, out instance);
				if (instance == null)
				{
					instance = new global::Daldatec.Engine.BitmapDrawable(EngineObject.EngineObjectConstructor.Init);
					instance.init(ptr);
					instance.RestoreEvents(instanceId);
				}
			}
			return instance;
		}

		/// <summary>
		/// Registered with Api.RegisterForCleanUp, so it runs at shutdown to drop every tracked
		/// instance.
		/// </summary>
		private static void CleanUp()
		{
			instances_.Clear();
		}

		static BitmapDrawable()
		{
			// The static constructor delegates to init_Class, so the factory registration happens
			// once per type load.
			init_Class();
		}

		private static unsafe void init_Class()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.jyv());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);

			// The null check keeps the map and its cleanup registration from being created twice
			// if init_Class runs again.
			if (instances_ == null)
			{
				instances_ = new Daldatec.Internal.Engine.InstanceMap<global::Daldatec.Engine.BitmapDrawable>();
				Daldatec.Internal.Engine.Api.RegisterForCleanUp(CleanUp);
			}
		}

		#endregion // Methods

		#region Properties
		#endregion // Properties

		#region Fields
		#endregion // Fields

		#region Members

		private static Daldatec.Internal.Engine.InstanceMap<global::Daldatec.Engine.BitmapDrawable> instances_;

		#endregion // Members

		#endregion // Class Members

	}
}
#pragma warning restore 1591
