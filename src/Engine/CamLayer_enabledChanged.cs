/*
 * Internal unsafe callback for enabledChanged, receiving raw pointers to a CamLayer and empty
 * arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamLayer_enabledChanged(CamLayer* sender, CamNoEventArgs* args);
}
