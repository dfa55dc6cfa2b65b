/*
 * Stereographic variant: UnitedStates (0) or International (1).
 */
namespace Daldatec.Engine
{
    public enum StereographicVariant
    {
        International = 1,
        UnitedStates = 0
    }
}
