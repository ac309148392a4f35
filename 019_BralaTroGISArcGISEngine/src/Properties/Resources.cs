/*
 * Gives typed access to the assembly's embedded resources through one ResourceManager, created on
 * first use and cached in a static field; add_theme reads the bitmap stored under that name.
 */
using System.Drawing;
using System.Resources;

namespace MyData.GIS.ArcGISEngine.Properties
{
    /// <summary>
    /// The plug-in's embedded resources (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("MyData.GIS.ArcGISEngine.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap add_theme
        {
            // GetObject returns null when no resource of that name exists.
            get { return (Bitmap)ResourceManager.GetObject("add_theme"); }
        }
    }
}
