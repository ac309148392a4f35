using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Cysalix.Common.Util
{
    /// <summary>
    /// File name rules and opening files with the programs the user has for them.
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// The characters Windows does not allow in a file name.
        /// </summary>
        public static readonly char[] InvalidWindowsFileChars = { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };

        /// <summary>
        /// Writes the path with one kind of separator and without a trailing separator, so that two
        /// spellings of one folder compare equal: "C:\Shared\Photos\" gives "C:\Shared\Photos". A
        /// root such as "C:\" keeps its separator.
        /// </summary>
        public static string FormatPathnameForDisplay(string pathname)
        {
            if (string.IsNullOrEmpty(pathname))
            {
                return pathname;
            }

            string formatted = pathname.Replace(Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar);
            string root = Path.GetPathRoot(formatted) ?? string.Empty;
            while (formatted.Length > root.Length && formatted[formatted.Length - 1] == Path.DirectorySeparatorChar)
            {
                formatted = formatted.Substring(0, formatted.Length - 1);
            }
            return formatted;
        }

        /// <summary>
        /// Opens the file with the program registered for its type. Returns false, after telling
        /// the user why, when the file is missing or no program could open it.
        /// </summary>
        public static bool LaunchFileUsingDefaultApp(IWin32Window owner, string pathname)
        {
            if (!File.Exists(pathname))
            {
                ShowLaunchError(owner, string.Format("The file below could not be found:{0}{0}{1}", Environment.NewLine, FormatPathnameForDisplay(pathname)));
                return false;
            }

            return Launch(owner, new ProcessStartInfo(pathname) { UseShellExecute = true }, pathname);
        }

        /// <summary>
        /// Shows the Windows "Open with" dialog for the file so the user picks the program.
        /// </summary>
        public static bool LaunchFileUsingOpenWith(IWin32Window owner, string pathname)
        {
            if (!File.Exists(pathname))
            {
                ShowLaunchError(owner, string.Format("The file below could not be found:{0}{0}{1}", Environment.NewLine, FormatPathnameForDisplay(pathname)));
                return false;
            }

            return Launch(owner, new ProcessStartInfo("rundll32.exe", "shell32.dll,OpenAs_RunDLL " + pathname), pathname);
        }

        private static bool Launch(IWin32Window owner, ProcessStartInfo startInfo, string pathname)
        {
            try
            {
                Process.Start(startInfo);
                return true;
            }
            catch (Exception ex)
            {
                ShowLaunchError(owner, string.Format("The file below could not be opened:{0}{0}{1}{0}{0}{2}", Environment.NewLine, FormatPathnameForDisplay(pathname), ex.Message));
                return false;
            }
        }

        private static void ShowLaunchError(IWin32Window owner, string message)
        {
            MessageBox.Show(owner, message, "Unable to open file", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
