/*
 * Projection used for storage (0) or for presentation (1).
 */
namespace Daldatec.Engine
{
    public enum ProjectionPurpose
    {
        Presentation = 1,
        Storage = 0
    }
}
