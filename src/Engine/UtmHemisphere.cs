/*
 * UTM hemisphere: North (0) or South (1).
 */
namespace Daldatec.Engine
{
    public enum UtmHemisphere
    {
        South = 1,
        North = 0
    }
}
