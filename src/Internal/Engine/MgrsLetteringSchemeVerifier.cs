/*
 * Reports whether a lettering scheme is MgrsNew or MgrsOld; any other MgrsLetteringScheme value,
 * such as a cast integer, returns false.
 */
using Daldatec.Engine;

namespace Daldatec.Internal.Engine
{
    public sealed class MgrsLetteringSchemeVerifier
    {
        private MgrsLetteringSchemeVerifier()
        {
        }
        public static bool Verify(MgrsLetteringScheme value)
        {
            return value ==  MgrsLetteringScheme.MgrsNew ||
                   value ==  MgrsLetteringScheme.MgrsOld;
        }
    }
}
