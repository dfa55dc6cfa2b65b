/*
 * Identifiers for optional extensions, numbered 0 to 18 with no gaps; the declaration order
 * differs from the numeric order, so rely on names or values rather than position.
 */
namespace Daldatec.Engine
{
    public enum ExtensionId
    {
        Printing = 10,
        MapPackage = 18,
        Jpeg2000 = 17,
        NauticalChart = 16,
        VisibilityAnalysis = 15,
        VerticalProfile = 14,
        TerrainVehicleAnalysis = 13,
        Tactical = 12,
        RaveGeo = 11,
        Oracle = 9,
        MySql = 8,
        MilitaryFormats = 7,
        DwgDxf = 5,
        CMapS52 = 4,
        CMap = 3,
        Catalog = 2,
        Arinc = 1,
        Advanced3D = 0,
        SqlServer = 6
    }
}
