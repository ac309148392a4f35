using System.Drawing;

namespace MyData.SustainabilityModule
{
    /// <summary>
    /// The module's pictures. The picture of the nav bar group is not in the tree: a blank
    /// placeholder stands in for it.
    /// </summary>
    internal static class ModuleResources
    {
        internal static Image Sustainability
        {
            get { return new Bitmap(32, 32); }
        }
    }
}
