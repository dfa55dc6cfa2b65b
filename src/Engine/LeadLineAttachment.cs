/*
 * Where a lead line attaches: the hotspot, the nearest point, the nearest side or the nearest
 * corner, numbered 0 to 3.
 */
namespace Daldatec.Engine
{
    public enum LeadLineAttachment
    {
        NearestCorner = 3,
        NearestSide = 2,
        Nearest = 1,
        Hotspot = 0
    }
}
