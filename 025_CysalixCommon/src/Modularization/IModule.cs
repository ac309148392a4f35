namespace Cysalix.Common.Modularization
{
    /// <summary>
    /// Marks a module that the host program registers.
    /// </summary>
    public interface IModule
    {
    }
}
