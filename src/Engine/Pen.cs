using System;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Engine
{
	/*!
		Defines a support for handling pen objects.
	*/
	public sealed partial class Pen : EngineValueType 
	{
		/// <summary>
		/// Takes over the native pen, which Dispose frees.
		/// </summary>
		internal Pen(IntPtr rep) : base(EngineValueTypeConstructor.Init)
		{
			init(rep);
		}

		private void init(IntPtr rep)
		{
			rep_ = rep;
		}

		protected sealed override unsafe void DestroyNativeInstance()
		{
			// The native object is destructed first and then its memory is freed. Zeroing rep_
			// afterwards makes a second call do nothing.
			CamPen* ptr = (CamPen*)rep_;
			if (ptr != null)
			{
				Api.CamPen_destruct(ptr);
				Api._DALDATEC_pFree((void*)ptr);
			}	
			rep_ = IntPtr.Zero;
		}
		
		/// <summary>
		/// Compares the native pens. Two nulls are equal; null and a pen are not.
		/// </summary>
		public static unsafe bool operator ==(Pen obj1, Pen obj2)
		{
			if ((object)obj1 == null || (object)obj2 == null)
			{
				return (object)obj1 == (object)obj2;
			}
			return Api.CamPen_equal((CamPen*)obj1.rep_, (CamPen*)obj2.rep_);
		}

		/// <summary>
		/// Defined as the negation of == so the two operators can never disagree.
		/// </summary>
		public static bool operator !=(Pen obj1, Pen obj2)
		{
			return !(obj1 == obj2);
		}
	}
}
