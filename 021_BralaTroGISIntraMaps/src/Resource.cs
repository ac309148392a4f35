/*
 * Gives typed access to this assembly's embedded resources through a ResourceManager created on
 * first use and kept in a static field; the one property reads an icon by its resource name and
 * casts it.
 */
using System.Drawing;
using System.Resources;

namespace MyData.GIS.IntraMaps
{
    /// <summary>
    /// The plug-in's embedded resources (Resource.resx).
    /// </summary>
    internal class Resource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("MyData.GIS.IntraMaps.Resource", typeof(Resource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Icon IntraMaps
        {
            get { return (Icon)ResourceManager.GetObject("IntraMaps"); }
        }
    }
}
