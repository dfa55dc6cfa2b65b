/*
 * Internal unsafe callback for 3D selecting, with the same pointer signature as the 2D selecting
 * callback.
 */
namespace Daldatec.Engine
{
    internal unsafe delegate void CamStandardTool3D_selecting(CamTool* sender, CamSelectingEventArgs* args);
}
