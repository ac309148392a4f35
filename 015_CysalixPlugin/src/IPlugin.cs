namespace Cysalix.Plugin
{
    /// <summary>
    /// Marks a type that the plugin manager can register and hand out.
    /// </summary>
    public interface IPlugin
    {
    }
}
