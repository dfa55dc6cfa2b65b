/*
 * Handler signature for busy notifications, taking the sender and a BusyEventArgs.
 */
namespace Daldatec.Engine
{
    public delegate void BusyEventHandler(object sender, BusyEventArgs args);
}
