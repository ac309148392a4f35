/*
 * Delegate type for callbacks that receive a configuration path string.
 */
namespace MyData.Components.Security.ConfigControl
{
    public delegate void ConfigurationFileHandler(string configurationPath);
}
