/*
 * Verify accepts every PerformanceData value, returning true for any input, marshalled as one
 * byte.
 */
using System.Runtime.InteropServices;

using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class PerformanceDataVerifier
    {
        private PerformanceDataVerifier()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
		public static bool Verify(PerformanceData value)
		{
            return true;
		}
    }
}
