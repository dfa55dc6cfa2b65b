/*
 * Internal unsafe callback for messageWritten, receiving raw pointers to the sending object and
 * log arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamLog_messageWritten(CamEngineObject* sender, CamLogEventArgs* args);
}
