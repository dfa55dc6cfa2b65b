/*
 * Error measure to use: the maximum error (0) or the mean error (1).
 */
namespace Daldatec.Engine
{
    public enum ErrorMeasure
    {
        MeanError = 1,
        MaxError = 0
    }
}
