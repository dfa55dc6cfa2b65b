/*
 * Clip style: Symmetric (0) or Asymmetric (1).
 */
namespace Daldatec.Engine
{
    public enum ClipStyle
    {
        Asymmetric = 1,
        Symmetric = 0
    }
}
