using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class DatumShiftChoiceVerifier
    {
        private DatumShiftChoiceVerifier()
        {
        }
        /// <summary>
        /// Only Conservative and Lenient pass; any other cast value is rejected.
        /// </summary>
        public static bool Verify(DatumShiftChoice value)
        {
            return value ==  DatumShiftChoice.Conservative ||
                   value ==  DatumShiftChoice.Lenient;
        }
    }
}
