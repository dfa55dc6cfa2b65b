/*
 * Owns a native CamTileLayer3DResolution through rep_ and compares two such values through the
 * native side. The constructor only stores the pointer. DestroyNativeInstance frees it with
 * Module1.delete, and the equality operators pass both pointers to Module1.hnf.
 */
#pragma warning disable 1591

namespace Daldatec.Engine
{
	using System;
	using System.Runtime.InteropServices;

	public sealed partial class TileLayer3DResolution : global::Daldatec.Engine.EngineValueType
	{
		#region Types

		#endregion // Types

		#region Instance Members

		#region Constructors

		/// <summary>
		/// Takes over the native resolution, which Dispose frees.
		/// </summary>
		internal TileLayer3DResolution(global::System.IntPtr rep) : base(EngineValueTypeConstructor.Init)
		{
			this.init(rep);
		}

		#endregion // Constructors

		#region Methods

		private void init(global::System.IntPtr rep)
		{
			this.rep_ = rep;
		}

		protected sealed override unsafe void DestroyNativeInstance()
		{
			Module1.delete((void *)this.rep_);
			// Zeroing rep_ after the delete leaves the object holding no freed address.
			this.rep_ = System.IntPtr.Zero;
		}

		#endregion // Methods

		#region Properties

		#endregion // Properties

		#region Fields

		#endregion // Fields

		#endregion // Instance Members

		#region Class Members

		#region Operators

		#region Comparison operators
		
		/// <summary>
		/// Compares the three native doubles. Two nulls are equal; null and a value are not.
		/// </summary>
		[return: MarshalAs (UnmanagedType.U1)]
		public static unsafe bool operator == (TileLayer3DResolution obj1, TileLayer3DResolution obj2)
		{
			// The casts to object keep these checks from calling this operator again. Two nulls
			// give true and one null gives false, so hnf is reached only with two non-null
			// wrappers.
			if ((object)obj1 == null || (object)obj2 == null)
				{ return (object)obj1 == (object)obj2; }
			return Module1.hnf ((CamTileLayer3DResolution*)obj1.rep_, (CamTileLayer3DResolution*)obj2.rep_);
		}

		[return: MarshalAs (UnmanagedType.U1)]
		public static bool operator != (TileLayer3DResolution obj1, TileLayer3DResolution obj2)
			{ return !(obj1 == obj2); }

		#endregion // Comparison operators 

		#endregion // Operators

		#endregion // Class Members

	}
}
#pragma warning restore 1591
