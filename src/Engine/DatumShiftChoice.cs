/*
 * Datum shift choice: Conservative (0) or Lenient (1).
 */
namespace Daldatec.Engine
{
    public enum DatumShiftChoice
    {
        Lenient = 1,
        Conservative = 0
    }
}
