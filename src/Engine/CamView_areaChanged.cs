/*
 * Internal unsafe callback for areaChanged, receiving raw pointers to a CamView and empty
 * arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamView_areaChanged(CamView* sender, CamNoEventArgs* args);
}
