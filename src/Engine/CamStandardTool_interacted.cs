/*
 * Internal unsafe callback for interacted, receiving raw pointers to the tool and interacted
 * arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamStandardTool_interacted(CamTool* sender, CamInteractedEventArgs* args);
}
