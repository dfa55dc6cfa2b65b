/*
 * Handler signature for interacted notifications, taking the sender and an InteractedEventArgs.
 */
namespace Daldatec.Engine
{
    public delegate void InteractedEventHandler(object sender, InteractedEventArgs args);
}
