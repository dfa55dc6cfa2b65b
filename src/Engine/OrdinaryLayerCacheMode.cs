/*
 * Layer cache mode: None (0), Static (1) or Dynamic (2).
 */
namespace Daldatec.Engine
{
    public enum OrdinaryLayerCacheMode
    {
        Static = 1,
        None = 0,
        Dynamic = 2
    }
}
