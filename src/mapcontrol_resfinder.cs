/// <summary>
/// Type whose assembly and namespace locate the control's embedded cursor resources.
/// </summary>
internal class mapcontrol_resfinder
{
    public mapcontrol_resfinder()
    {
    }
}
