using System;
using System.Runtime.InteropServices;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// The Windows shell's file information: a file's icon and type name, as Explorer shows them.
    /// </summary>
    public static class Shell32
    {
        /// <summary>
        /// SHFILEINFO: the icon handle and index, the attributes, the display name and the type
        /// name the shell fills in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("Shell32.dll", CharSet = CharSet.Auto, EntryPoint = "SHGetFileInfo")]
        private static extern IntPtr SHGetFileInfoNative(string pszPath, uint dwFileAttributes,
            ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        /// <summary>
        /// Fills psfi for the file (or, with SHGFI_USEFILEATTRIBUTES, for its kind of file) and
        /// returns non-zero; zero when the shell has nothing for it, or where there is no Windows
        /// shell at all.
        /// </summary>
        public static IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi,
            uint cbFileInfo, uint uFlags)
        {
            try
            {
                return SHGetFileInfoNative(pszPath, dwFileAttributes, ref psfi, cbFileInfo, uFlags);
            }
            catch (DllNotFoundException)
            {
                return IntPtr.Zero;
            }
            catch (EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
