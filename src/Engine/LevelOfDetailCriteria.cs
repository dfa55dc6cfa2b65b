/*
 * Level of detail chosen by resolution (0) or by scale (1).
 */
namespace Daldatec.Engine
{
    public enum LevelOfDetailCriteria
    {
        Scale = 1,
        Resolution = 0
    }
}
