/*
 * Loads GIS plug-ins for a list of licences and later cleans up their assemblies.
 */
using System.Collections.Generic;

namespace MyData.GIS
{
    public interface IGisAssemblyManager
    {
        void CleanupGisAssemblies();
        List<IGisPlugin> LoadGisAssemblies(List<string> licenseList);
    }
}
