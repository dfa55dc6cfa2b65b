/*
 * Reports whether a Rotation value is one of five named members: Fixed, Rotated, Up, FlipUp or
 * FixedToView.
 */
using System;
using Daldatec.Internal.Engine;
using SWIGTYPE_p_void = System.IntPtr;

namespace Daldatec.Internal.Engine
{
	public sealed class RotationVerifier
	{
		private RotationVerifier()
		{ }

		public static bool Verify(Daldatec.Engine.Rotation value)
		{
			switch (value)
			{
			case Daldatec.Engine.Rotation.Fixed: return true;
			case Daldatec.Engine.Rotation.Rotated: return true;
			case Daldatec.Engine.Rotation.Up: return true;
			case Daldatec.Engine.Rotation.FlipUp: return true;
			case Daldatec.Engine.Rotation.FixedToView: return true;
			}
			// Any other value gives false.
			return false;
		}
	}
}
