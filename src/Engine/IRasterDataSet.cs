/*
 * Contract for raster data sets that exposes a read-write ConnectRasters flag.
 */
namespace Daldatec.Engine
{
    public interface IRasterDataSet
    {
        bool ConnectRasters { get; set; }
    }
}
