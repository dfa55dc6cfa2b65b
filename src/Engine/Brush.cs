using System;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Engine
{
	/*!
		Defines a support for handling brush objects.
	*/
	public sealed partial class Brush : EngineValueType 
	{
		/// <summary>
		/// Takes over the native brush, which Dispose frees.
		/// </summary>
		internal Brush(IntPtr rep) : base(EngineValueTypeConstructor.Init)
		{
			init(rep);
		}

		private void init(IntPtr rep)
		{
			rep_ = rep;
		}

		/// <summary>
		/// Destructs and then frees, in that order. rep_ is reset so a repeat call is a no-op.
		/// </summary>
		protected sealed override unsafe void DestroyNativeInstance()
		{
			CamBrush* ptr = (CamBrush*)rep_;
			if (ptr != null)
			{
				Api.CamBrush_destruct(ptr);
				Api._DALDATEC_pFree((void*)ptr);
			}	
			rep_ = IntPtr.Zero;
		}
		
		/// <summary>
		/// Compares the native brushes. Two nulls are equal; null and a brush are not.
		/// </summary>
		public static unsafe bool operator ==(Brush obj1, Brush obj2)
		{
			if ((object)obj1 == null || (object)obj2 == null)
			{
				return (object)obj1 == (object)obj2;
			}
			return Api.CamBrush_equal((CamBrush*)obj1.rep_, (CamBrush*)obj2.rep_);
		}

		/// <summary>
		/// Always the exact inverse of ==.
		/// </summary>
		public static bool operator !=(Brush obj1, Brush obj2)
		{
			return !(obj1 == obj2);
		}
	}
}
