/*
 * Verify accepts a ToolUpdateMode only when its integer value is zero or it equals Bitmap; any
 * other value returns false.
 */
using System.Runtime.InteropServices;

using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class ToolUpdateModeVerifier
    {
        private ToolUpdateModeVerifier()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
		public static bool Verify(ToolUpdateMode value)
		{
            return ((int)value == 0 || value == ToolUpdateMode.Bitmap);
		}
    }
}
