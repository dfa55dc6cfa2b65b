/*
 * Direction of a datum shift relative to the known datum: toward it (0) or from it (1).
 */
namespace Daldatec.Engine
{
    public enum DatumShiftDirection
    {
        FromKnownDatum = 1,
        ToKnownDatum = 0
    }
}
