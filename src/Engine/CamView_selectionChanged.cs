/*
 * Internal unsafe callback for selectionChanged, receiving raw pointers to a CamView and empty
 * arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamView_selectionChanged(CamView* sender, CamNoEventArgs* args);
}
