/*
 * Tells whether a BlendOperation value is one of the four named members Blend, Replace, Modulate
 * and Decal.
 */
#pragma warning disable 1591

namespace Daldatec.Internal.Engine
{
	using Daldatec.Engine;
	using System.Runtime.InteropServices;

	public sealed class BlendOperationVerifier
	{
		#region Class Members

		#region Methods

		private BlendOperationVerifier()
		{
		}

		[return: MarshalAs (UnmanagedType.U1)]
		public static bool Verify(Daldatec.Engine.BlendOperation value)
		{
			switch (value)
			{
				case Daldatec.Engine.BlendOperation.Blend:
					return true;
				case Daldatec.Engine.BlendOperation.Replace:
					return true;
				case Daldatec.Engine.BlendOperation.Modulate:
					return true;
				case Daldatec.Engine.BlendOperation.Decal:
					return true;
				// An enum can hold any value of its underlying type, so an integer cast to
				// BlendOperation that matches none of the four named members lands here and gives
				// false.
				default:
					return false;
			}
		}

		#endregion // Methods

		#endregion // Class Members

	}
}
#pragma warning restore 1591
