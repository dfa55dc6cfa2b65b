/*
 * Helmert rotation sign convention: CoordinateFrameRotation (0) or PositionVectorTransform (1).
 */
namespace Daldatec.Engine
{
    public enum HelmertRotationSignConvention
    {
        PositionVectorTransform = 1,
        CoordinateFrameRotation = 0
    }
}
