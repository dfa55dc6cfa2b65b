/*
 * Where a sphere radius comes from, numbered 0 to 4; EquatorialRadius is 0 and RadiusFromArgument
 * is 4.
 */
namespace Daldatec.Engine
{
    public enum SphereRadiusSource
    {
        RadiusFromArgument = 4,
        EqualArea = 3,
        MeanRadiusOfCurvatureAtCentralLatitude = 2,
        MeanRadiusOfCurvatureAtStandardParallel = 1,
        EquatorialRadius = 0
    }
}
