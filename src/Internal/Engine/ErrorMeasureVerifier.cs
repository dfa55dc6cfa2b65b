/*
 * Checks that an ErrorMeasure value is one of two named members, MaxError or MeanError, and
 * returns false for anything else.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;

namespace Daldatec.Internal.Engine
{
    public sealed class ErrorMeasureVerifier
    {

        private ErrorMeasureVerifier ()
        {
        }

        /// <summary>
        /// U1 marshaling hands the result to native callers as a single byte.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Verify(Daldatec.Engine.ErrorMeasure value)
        {
            switch (value)
            {
                case Daldatec.Engine.ErrorMeasure.MaxError: return true;
                case Daldatec.Engine.ErrorMeasure.MeanError: return true;
                default: return false;
            }
        }
    }
}
