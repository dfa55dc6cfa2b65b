/*
 * Earth model: a sphere (0) or an ellipsoid (1).
 */
namespace Daldatec.Engine
{
    public enum EarthShape
    {
        Ellipsoid = 1,
        Sphere = 0
    }
}
