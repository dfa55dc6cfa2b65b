/*
 * Verify accepts every MouseButtons value: it returns true for any input, marshalled as one byte.
 */
using System.Runtime.InteropServices;

using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class MouseButtonsVerifier
    {
        private MouseButtonsVerifier()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
		public static bool Verify(Daldatec.Engine.MouseButtons value)
		{
            return true;
		}
    }
}
