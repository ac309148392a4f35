/*
 * Rewrites a copy of an RDP file and opens it: every line starting with the given prefix becomes
 * the prefix plus the given value, and the rest are copied unchanged. The copy is written to the
 * temp directory under the original file name, so the source file is left as it was. Problems are
 * reported in message boxes rather than on the console.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;

namespace MyData.RdpBridge
{
    class Program
    {
        static void Main(string[] args)
        {
            // Exactly three arguments are required: file path, line prefix and replacement value.
            // Any other count shows the usage text with the count received.
            if (args.Count() != 3)
            {
                ShowUsage(args.Count());
                return;
            }
            string sFilePath = args[0];
            string sSearchString = args[1];
            string sReplaceString = args[2];

            if (!File.Exists(sFilePath))
            {
                MessageBox.Show(
                    String.Format("Unable to find RDP file: {0}", sFilePath),
                    "MyData Launch Error");
                return;
            }
            string[] sInLines = File.ReadAllLines(sFilePath);
            // An existing file with the same name in the temp directory is overwritten by the
            // StreamWriter below.
            string sNewRdpFilepath = Path.GetTempPath() + 
                Path.DirectorySeparatorChar +
                Path.GetFileName(sFilePath);            
            // The writer is closed before Process.Start so the content is flushed. The copy is
            // then opened by whatever program the system associates with its file type.
            try
            {
                // create the streamwriter
                StreamWriter sw = new StreamWriter(sNewRdpFilepath);
                // find the line with the search string and replace it with the new string, if found
                for(int i=0; i<sInLines.Length; i++)
                {
                    string sTmp = sInLines[i];
                    // Every matching line is replaced, not just the first. For example,
                    // "remoteapplicationcmdline:s:old" with replacement "mydata:action=goto"
                    // becomes "remoteapplicationcmdline:s:mydata:action=goto". With no match, the
                    // copy is identical to the source.
                    if (sTmp.StartsWith(sSearchString))
                    {
                        sTmp = sSearchString + sReplaceString;
                    }
                    // write the line to the new file
                    sw.WriteLine(sTmp);
                }
                // close the writer
                sw.Close();
                // run the RDP file
                Process.Start(sNewRdpFilepath);
            }
            catch (Exception ex)
            {
                // Failures from writing the copy or from launching it land here.
                MessageBox.Show(
                    "Unable to change parameters and launch RDP file. Error was: " + ex.ToString(),
                    "MyData.RdpBridge Launch Error");
            } 
        }

        /// <summary>
        /// Lists the three expected arguments with an example call.
        /// </summary>
        private static void ShowUsage(int iParamCnt)
        {
            MessageBox.Show(
                "Parameters missing from RDP launch.  Parameter count=" + iParamCnt + Environment.NewLine +
                "Usage:" + Environment.NewLine +
                "MyData.RdpBridge.exe  \"MyDataRemote.rdp\" \"remoteapplicationcmdline:s:\" \"mydata:action=goto&assetCategory=Bridges&assetID=BR119\"" + Environment.NewLine +
                "Where:" + Environment.NewLine +
                "\"MyDataRemote.rdp\" is the name the RDP file that is usually used to launch MyData (include full path)" + Environment.NewLine +
                "\"remoteapplicationcmdline:s:\" is the line in the RDP file to replace with the MyData launch parameter" + Environment.NewLine +
                "\"mydata:action=goto&assetCategory=Bridges&assetID=BR119\" is the MyData launch parameter",
                "MyData Launch Error");            
        }
    }
}
