/// <summary>
/// Internal class whose only member is an empty public parameterless constructor.
/// </summary>
internal class resfinder
{
    public resfinder ()
    {
    }
}
