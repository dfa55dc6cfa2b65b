/*
 * Checks a StereographicVariant value and returns the result as a one-byte boolean when marshaled;
 * the private constructor leaves the static Verify as the only way in.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Permissions;

namespace Daldatec.Internal.Engine
{
    public sealed class StereographicVariantVerifier
    {

        private StereographicVariantVerifier ()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool Verify(Daldatec.Engine.StereographicVariant value)
        {
            // Accepts only UnitedStates and International. Any other value, including an out-of-range
            // cast, is rejected.
            switch (value)
            {
                case Daldatec.Engine.StereographicVariant.UnitedStates: return true;
                case Daldatec.Engine.StereographicVariant.International: return true;
                default: return false;
            }
        }
    }
}
