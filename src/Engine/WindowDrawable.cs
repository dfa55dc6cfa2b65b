#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Diagnostics;

	[global::Daldatec.Internal.Engine.Engine()]
	public partial class WindowDrawable : global::Daldatec.Engine.Drawable
	{
		#region Instance Members

		#region Constructors

		protected WindowDrawable(EngineObject.EngineObjectConstructor obj) : base(obj)
		{
		}

		#endregion  // Constructors

		#region Methods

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
		/// Registered with Api.RegisterForCleanUp, so it runs at shutdown to drop every tracked
		/// instance.
		/// </summary>
		private static void CleanUp()
		{
			instances_.Clear();
		}

		static WindowDrawable()
		{
			// The static constructor delegates to init_Class, so the factory registration happens
			// once per type load.
			init_Class();
		}

		private static unsafe void init_Class()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.jyz());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);

			// The null check keeps the map and its cleanup registration from being created twice
			// if init_Class runs again.
			if (instances_ == null)
			{
				instances_ = new Daldatec.Internal.Engine.InstanceMap<global::Daldatec.Engine.WindowDrawable>();
				Daldatec.Internal.Engine.Api.RegisterForCleanUp(CleanUp);
			}
		}

		#endregion // Methods

		#region Properties
		#endregion // Properties

		#region Fields
		#endregion // Fields

		#region Members

		private static Daldatec.Internal.Engine.InstanceMap<global::Daldatec.Engine.WindowDrawable> instances_;

		#endregion // Members

		#endregion // Class Members

	}
}
#pragma warning restore 1591
