/*
 * Returns true only for Pixels, ViewCrs and NominalMeters, and false for any other value, such as
 * an undefined number cast to VisualizerLengthUnit.
 */
using Daldatec.Engine;

namespace Daldatec.Internal.Engine {
public sealed class VisualizerLengthUnitVerifier {
    private VisualizerLengthUnitVerifier() { }
    public static bool Verify(VisualizerLengthUnit value) {
        switch (value) { 
        case VisualizerLengthUnit.Pixels: 
        return true;
        case VisualizerLengthUnit.ViewCrs: 
        return true;
        case VisualizerLengthUnit.NominalMeters: 
        return true;
        } 
        return false;
    }
}

}
