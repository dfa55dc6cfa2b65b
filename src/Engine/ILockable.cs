namespace Daldatec.Engine
{
    /// <summary>
    /// Marks an object whose content can be locked; MemoryDataSet implements it.
    /// </summary>
    public interface ILockable
    {
    }
}
