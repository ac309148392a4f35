namespace MyData.Properties
{
    /// <summary>
    /// The pictures of the main window's menus and nav bar items (Resources.resx).
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("MyData.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap Defragmentation_48
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Defragmentation_48", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Edit_48
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Edit_48", resourceCulture); }
        }

        internal static System.Drawing.Bitmap My_Documents_48
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("My_Documents_48", resourceCulture); }
        }

        internal static System.Drawing.Bitmap files_48
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("files_48", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_EnquireRating
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_EnquireRating", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_StarRating
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_StarRating", resourceCulture); }
        }

        internal static System.Drawing.Bitmap icon_SustainRating
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("icon_SustainRating", resourceCulture); }
        }

        internal static System.Drawing.Bitmap twitter1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("twitter1", resourceCulture); }
        }
    }
}
