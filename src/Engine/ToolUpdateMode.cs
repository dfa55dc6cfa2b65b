/*
 * Tool updates are live (0) or go through a bitmap (1).
 */
namespace Daldatec.Engine
{
    public enum ToolUpdateMode
    {
        Bitmap = 1,
        Live = 0
    }
}
