/*
 * Internal unsafe callback for runtime errors, receiving raw pointers to the sending object and
 * error arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamRuntime_error(CamEngineObject* sender, CamErrorEventArgs* args);
}
