/*
 * Wraps a native CamImageTextureMap pointer in a managed ImageTextureMap, a subclass of
 * TextureMap. The static constructor registers create with the factory under the type id from
 * Module1.kay. Every create call with a non-zero pointer builds a new wrapper; init hands the
 * pointer to the TextureMap chain and then keeps it in rep_.
 */
#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Diagnostics;

	[global::Daldatec.Internal.Engine.Engine()]
	public class ImageTextureMap : global::Daldatec.Engine.TextureMap
	{
		#region Class Members

		#region Methods

		static unsafe ImageTextureMap()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.kay());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);
		}

		static unsafe void init_Class()
		{
			var TypeId = new global::System.IntPtr((void*)Module1.kay());

			Daldatec.Internal.Engine.Factory.RegisterCreateInstanceCallback(TypeId, create);
		}

		/// <summary>
		/// Declared new, so it hides TextureMap.create. A zero pointer returns null; anything else
		/// is cast to CamImageTextureMap* and wrapped.
		/// </summary>
		internal static new unsafe global::Daldatec.Engine.EngineObject create(System.IntPtr ptr)
		{
			if (ptr == System.IntPtr.Zero)
			{
				return null;
			}

			global::Daldatec.Engine.ImageTextureMap result = null;
			CamImageTextureMap* rep = (CamImageTextureMap*)ptr.ToPointer();

			result = new ImageTextureMap(EngineObject.EngineObjectConstructor.Init);

			// loc1, loc2 and loc3 all hold ptr's address, so init and rep_ receive the same value.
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

		protected ImageTextureMap(EngineObject.EngineObjectConstructor obj) : base(obj)
		{
		}

		#endregion  // Constructors

		#region Methods

		/// <summary>
		/// Hides TextureMap's init, but base.init still runs first, so every level of the chain
		/// gets the pointer before rep_ stores it.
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
