using System.Drawing;

namespace MyData.Components.Properties
{
    /// <summary>
    /// The pictures of the asset record tool bar, the navigation tree, the login, status and
    /// configuration controls and the editors. The pictures themselves are not in the tree, so
    /// each is a blank 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Button_Add { get { return blank(); } }

        internal static Bitmap Button_Back_Hover { get { return blank(); } }

        internal static Bitmap Button_Cancel { get { return blank(); } }

        internal static Bitmap Button_CopyClipboard_Hover { get { return blank(); } }

        internal static Bitmap Button_Login_Hover { get { return blank(); } }

        internal static Bitmap Edit12 { get { return blank(); } }

        internal static Bitmap FileType_Config_Green_Valid { get { return blank(); } }

        internal static Bitmap FileType_Config_NA { get { return blank(); } }

        internal static Bitmap FileType_Config_Red_Invalid { get { return blank(); } }

        internal static Bitmap Load_Open { get { return blank(); } }

        internal static Bitmap ValuationPath_32x32 { get { return blank(); } }

        internal static Bitmap _077_AddFile_16x16_72 { get { return blank(); } }

        internal static Bitmap _112_RefreshArrow_Blue_16x16_72 { get { return blank(); } }

        internal static Bitmap calculator { get { return blank(); } }

        internal static Bitmap capital_works_16x16 { get { return blank(); } }

        internal static Bitmap delete { get { return blank(); } }

        internal static Bitmap impairment_16x16 { get { return blank(); } }

        internal static Bitmap mergeAsset { get { return blank(); } }

        internal static Bitmap saveHS { get { return blank(); } }

        internal static Bitmap splitAsset { get { return blank(); } }

        private static Bitmap blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
