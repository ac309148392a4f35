/*
 * Gives lazy access to the assembly's Resource resources and exposes their t1logo bitmap.
 */
using System.Drawing;
using System.Resources;

namespace MyData.GIS.TechnologyOne
{
    /// <summary>
    /// The plug-in's resources (Resource.resx): its logo.
    /// </summary>
    internal class Resource
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            // Created on first use for the resource base name in this assembly and reused
            // afterwards.
            get { return resourceMan ?? (resourceMan = new ResourceManager("MyData.GIS.TechnologyOne.Resource", typeof(Resource).Assembly)); }
        }

        internal static Bitmap t1logo
        {
            // Each call reads the bitmap from the resources again.
            get { return (Bitmap)ResourceManager.GetObject("t1logo"); }
        }
    }
}
