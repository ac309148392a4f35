namespace Cysalix.Plugin
{
    /// <summary>
    /// Bootstraper interface
    /// </summary>
    public interface IBootstrapper
    {
        /// <summary>
        /// Name of plugin
        /// </summary>
        string PluginName { get; }

        /// <summary>
        /// Plugin manager that will load plugin
        /// </summary>
        /// <param name="basePluginManager"></param>
        void Load(IManager basePluginManager);
    }
}
