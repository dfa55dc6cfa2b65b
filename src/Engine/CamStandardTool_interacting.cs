/*
 * Internal unsafe callback for interacting, receiving raw pointers to the tool and interacting
 * arguments.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamStandardTool_interacting(CamTool* sender, CamInteractingEventArgs* args);
}
