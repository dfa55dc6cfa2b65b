/*
 * Internal unsafe callback for customDrawBackground, receiving raw pointers to a CamView and empty
 * arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamView_customDrawBackground(CamView* sender, CamNoEventArgs* args);
}
