/*
 * Internal unsafe callback for statusChanged, receiving raw pointers to the sending object and
 * global status arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamRuntime_statusChanged(CamEngineObject* sender, CamGlobalStatusEventArgs* args);
}
