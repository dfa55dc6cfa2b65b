/*
 * Internal unsafe callback for busy, receiving raw pointers to a CamView and busy arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamView_busy(CamView* sender, CamBusyEventArgs* args);
}
