/*
 * View start position: Manual, CenterOfData or ExtentOfData, numbered 0 to 2.
 */
namespace Daldatec.Engine
{
    public enum ViewStartPosition
    {
        ExtentOfData = 2,
        CenterOfData = 1,
        Manual = 0
    }
}
