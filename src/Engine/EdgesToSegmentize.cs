/*
 * Which edges are segmentized: none (0), clipped polygons only (1) or all (2).
 */
namespace Daldatec.Engine
{
    public enum EdgesToSegmentize
    {
        None = 0,
        All = 2,
        ClippedPolygons = 1
    }
}
