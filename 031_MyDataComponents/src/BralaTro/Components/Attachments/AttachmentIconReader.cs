using System.Drawing;
using System.Runtime.InteropServices;

namespace MyData.Components.Attachments
{
    public static class AttachmentIconReader
    {
        #region Public Interface
        /// <summary>
        /// Gets the icon for a given file and returns an icon instance representing the icon of the file.
        ///<seealso cref="IconSize"/>
        /// </summary>
        /// <param name="strPathFile">Path of the file</param>
        /// <param name="eisIconSize">Size of the icon, either large/small</param>
        /// <param name="blnLinkOverlay">Whether or not to include a link-overlay, in case the file is a Windows shortcut</param>
        /// <param name="strFileType">When the method returns, will output the file type</param>
        /// <returns>System.Drawing.Icon instance, or null in case of failure</returns>
        public static Icon GetIconFile(
            string strPathFile,
            IconSize eisIconSize,
            bool blnLinkOverlay,
            out string strFileType)
        {
            const uint SHGFI_TYPENAME = 0x000000400;

            uint SHGFI_ICON,
                 SHGFI_DISPLAYNAME,
                 SHGFI_USEFILEATTRIBUTES,
                 SHGFI_LARGEICON,
                 SHGFI_SMALLICON;

            

            // SHGetFileInfo flag bits. Large icon is 0, so it is the result whenever the small bit
            // is absent.
            SHGFI_ICON = 0x100;
            SHGFI_DISPLAYNAME = 0x200;
            SHGFI_USEFILEATTRIBUTES = 0x10;
            SHGFI_LARGEICON = 0x0;
            SHGFI_SMALLICON = 0x1;

            var uFlags = SHGFI_ICON | SHGFI_DISPLAYNAME | SHGFI_TYPENAME | SHGFI_USEFILEATTRIBUTES;

            switch (eisIconSize)
            {
                case IconSize.ICON_SIZE_SMALL:
                    // Each flag is a distinct bit, so += acts as a bitwise OR here.
                    uFlags += SHGFI_SMALLICON;
                    break;
                case IconSize.ICON_SIZE_LARGE:
                    uFlags += SHGFI_LARGEICON;
                    break;
                default:
                    // Unknown sizes return null with an empty type name, because the out parameter
                    // must be set on every path.
                    strFileType = string.Empty;
                    return null;
            }

            if (blnLinkOverlay)
                uFlags += 0x8000;

            var oShInfo = new Shell32.SHFILEINFO();

            // With SHGFI_USEFILEATTRIBUTES the shell uses the attribute passed here instead of
            // reading the file, so the path need not exist.
            var hImgSmall = Shell32.SHGetFileInfo(strPathFile, 0x00000080, ref oShInfo,
                (uint)Marshal.SizeOf(oShInfo), uFlags);

            // Get icon
            if (hImgSmall.ToInt64() == 0)
            {
                strFileType = string.Empty;
                return null;
            }

            // Icon.FromHandle does not own the handle. The clone keeps the image after DestroyIcon
            // frees the shell's copy.
            var icnIcon = (Icon.FromHandle(oShInfo.hIcon)).Clone() as Icon;
            User32.DestroyIcon(oShInfo.hIcon);
            strFileType = oShInfo.szTypeName;

            return icnIcon;
        }

        #endregion // Public Interface
    }
}
