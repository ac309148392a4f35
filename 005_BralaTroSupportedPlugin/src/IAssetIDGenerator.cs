using Cysalix.Plugin;

namespace MyData.SupportedPlugin
{
    public interface IAssetIDGenerator : IPlugin
    {
        /// <summary>
        /// If true, this generate ID can overwrite a larger generator.
        /// </summary>
        bool AllowOverwrite { get; }
        /// <summary>
        /// The generated ID is returned as a string.
        /// </summary>
        string GenerateID();
    }
}
