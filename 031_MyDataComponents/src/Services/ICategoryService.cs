using System;

namespace MyData.Components.Services
{
    /// <summary>
    /// Combines configuration and plugin access; dispose it to release its database resources.
    /// </summary>
    public interface ICategoryService : ICategoryConfigurationService, ICategoryPluginService , IDisposable
    {   
        /// <summary>
        /// Loads category configurations
        /// </summary>
        void LoadConfigurations();

        /// <summary>
        /// Reloads all category relate information 
        /// </summary>
        void Reload();
    }
}
