/*
 * Declares icon size and rotation enums, plus a User32 P/Invoke for DestroyIcon, which frees an
 * icon handle.
 */
using System;
using System.Runtime.InteropServices;

namespace MyData.Components.Attachments
{
    public enum IconSize
    {
        ICON_SIZE_SMALL = 0,
        ICON_SIZE_LARGE = 1
    }

    internal enum RotationOrientation : uint
    {
        RO_RIGHT = 0,
        RO_LEFT = 1
    }

    public static class User32
    {
        /// <summary>
        /// DestroyIcon returns nonzero on success.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern int DestroyIcon(IntPtr hIcon);
    }
}
