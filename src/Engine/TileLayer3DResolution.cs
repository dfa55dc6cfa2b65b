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

		#region Methods

		/// <summary>
		/// Only stores the native pointer. Ownership passes to this object, which frees it in
		/// DestroyNativeInstance.
		/// </summary>
		private void init(global::System.IntPtr rep)
		{
			this.rep_ = rep;
		}

		/// <summary>
		/// Frees the native value and then zeroes rep_, so the stale pointer is not used again.
		/// </summary>
		protected sealed override unsafe void DestroyNativeInstance()
		{
			Module1.delete((void *)this.rep_);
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
		/// Defined as the negation of ==, so the two operators always agree.
		/// </summary>
		[return: MarshalAs (UnmanagedType.U1)]
		public static bool operator != (TileLayer3DResolution obj1, TileLayer3DResolution obj2)
			{ return !(obj1 == obj2); }

		#endregion // Comparison operators 

		#endregion // Operators

		#endregion // Class Members

	}
}
#pragma warning restore 1591
