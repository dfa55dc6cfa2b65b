/*
 * Internal unsafe callback for selecting, receiving raw pointers to the tool and selecting
 * arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamStandardTool_selecting(CamTool* sender, CamSelectingEventArgs* args);
}
