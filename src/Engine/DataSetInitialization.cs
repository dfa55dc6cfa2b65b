/*
 * Whether a data set is initialized immediately (0) or delayed (1).
 */
namespace Daldatec.Engine
{
    public enum DataSetInitialization
    {
        Immediate = 0,
        Delayed = 1
    }
}
