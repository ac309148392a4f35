using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Cysalix.Common.Util
{
    /// <summary>
    /// The user32 window functions and constants the program calls. Where there is no user32
    /// (Mono on Linux), enabling acts on the Windows Forms control of the handle, and the extended
    /// window style, a painting hint that such a system has not, reads as none and is not kept.
    /// </summary>
    public static class Win32API
    {
        public const int GWL_EXSTYLE = -20;
        public const int WS_EX_COMPOSITED = 0x02000000;

        private static readonly bool HasUser32 = Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static bool EnableWindow(IntPtr hWnd, bool bEnable)
        {
            if (HasUser32) return NativeMethods.EnableWindow(hWnd, bEnable);
            var control = Control.FromHandle(hWnd);
            if (control == null) return false;
            var wasDisabled = !control.Enabled;
            control.Enabled = bEnable;
            return wasDisabled;
        }

        public static int GetWindowLong(IntPtr hWnd, int nIndex)
        {
            return HasUser32 ? NativeMethods.GetWindowLong(hWnd, nIndex) : 0;
        }

        public static int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong)
        {
            return HasUser32 ? NativeMethods.SetWindowLong(hWnd, nIndex, dwNewLong) : 0;
        }

        private static class NativeMethods
        {
            [DllImport("user32.dll")]
            public static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

            [DllImport("user32.dll")]
            public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

            [DllImport("user32.dll")]
            public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        }
    }
}
