/*
 * Visualizer length units: Pixels, ViewCrs units or NominalMeters, numbered 0 to 2.
 */
namespace Daldatec.Engine
{
    public enum VisualizerLengthUnit
    {
        NominalMeters = 2,
        ViewCrs = 1,
        Pixels = 0
    }
}
