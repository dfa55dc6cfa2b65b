/*
 * Handler signature for log messages, taking the sender and a LogEventArgs.
 */
namespace Daldatec.Engine
{
    public delegate void LogEventHandler(object sender, LogEventArgs args);
}
