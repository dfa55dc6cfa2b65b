/*
 * Accepts a PickingSupport value only when it is None, Default or Extended, and returns false for
 * any other number cast to the enum.
 */
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
	public sealed class PickingSupportVerifier
	{
		private PickingSupportVerifier()
		{
		}

		public static bool Verify(PickingSupport value)
		{
			switch(value)
			{
				case PickingSupport.None:
					return true;
				case PickingSupport.Default:
					return true;
				case PickingSupport.Extended:
					return true;
			}
			return false;
		}
	}
}
