/*
 * Internal unsafe callback for frameCompleted, receiving raw pointers to a CamDrawable and empty
 * arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamDrawable_frameCompleted(CamDrawable* sender, CamNoEventArgs* args);
}
