/*
 * Whether features are saved with XY (0) or XYZ (1) coordinates.
 */
namespace Daldatec.Engine
{
    public enum FeatureSaveMode
    {
        XYZ = 1,
        XY = 0
    }
}
