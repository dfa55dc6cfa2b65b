/*
 * MGRS lettering scheme: MgrsNew (0) or MgrsOld (1).
 */
namespace Daldatec.Engine
{
    public enum MgrsLetteringScheme
    {
        MgrsOld = 1,
        MgrsNew = 0
    }
}
