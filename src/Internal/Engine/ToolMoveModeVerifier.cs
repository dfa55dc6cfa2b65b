/*
 * Verify accepts a ToolMoveMode only when its integer value is zero or it equals OnEarth; any
 * other value returns false.
 */
using System.Runtime.InteropServices;

using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class ToolMoveModeVerifier
    {
        private ToolMoveModeVerifier()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
		public static bool Verify(ToolMoveMode value)
		{
            return ((int)value == 0 || value == ToolMoveMode.OnEarth);
		}
    }
}
