/*
 * Where a coordinate reference system comes from: a file (0), an argument (1) or ground control
 * points (2).
 */
namespace Daldatec.Engine
{
    public enum CrsSource
    {
        GroundControlPoints = 2,
        File = 0,
        Argument = 1
    }
}
