/*
 * Takes the path of an XML link file from the first argument, reads its LinkId and
 * ActiveSelectionId elements, and starts a mydata: URI built from them. With no argument it prints
 * usage and returns 1; every other path returns 0, including a missing file or a caught error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;

namespace MyData.EnquiryBridge
{
    internal class Program
    {
        /// <summary>
        /// Both are filled at the start of Main, before PrintHelp reads them.
        /// </summary>
        static string _applicationName;
        static string _applicationVersion;

        private static int Main(string[] args)
        {
            _applicationName = Assembly.GetExecutingAssembly().GetName().Name;
            _applicationVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            if (args.Length == 0)
            {
                PrintHelp();
                return 1;
            }

            var linkFile = args[0];
            if (File.Exists(linkFile))
            {
                try
                {
                    var linkDoc = new XmlDocument();
                    using (var reader = new XmlTextReader(linkFile))
                    {
                        // A null resolver stops the reader from fetching external DTDs or entities
                        // that the file references.
                        reader.XmlResolver = null;
                        linkDoc.Load(reader);

                        // If either element is absent, SelectSingleNode returns null and InnerText
                        // throws; the catch below reports it.
                        var linkId = linkDoc.SelectSingleNode("/LinkDetails/LinkId").InnerText;
                        var activeSelectionId = linkDoc.SelectSingleNode("/LinkDetails/ActiveSelectionId").InnerText;

                        // LinkId becomes the asset category and ActiveSelectionId becomes the
                        // asset ID.
                        LaunchMyData(linkId, activeSelectionId);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }

            return 0;
        }

        private static void PrintHelp()
        {
            Console.WriteLine("Cysalix myData Enquiry Bridge (v{0})", _applicationVersion);
            Console.WriteLine("Usage: {0}.exe filename", _applicationName);
            Console.WriteLine();
            Console.WriteLine("The filename is the full path to Exponare Enquiry Application linked out file.");
        }

        private static void LaunchMyData(string assetCategory, string assetId)
        {
            // An empty element such as <LinkId/> yields "", so nothing is launched.
            if (string.IsNullOrEmpty(assetCategory) || string.IsNullOrEmpty(assetId))
            {
                Console.WriteLine("Unable to launch myData with empty asset category or asset ID.");
                return;
            }

            //Invoke myData URL
            var url = string.Format("mydata:action=goto&assetCategory={0}&assetID={1}", Uri.EscapeDataString(assetCategory), Uri.EscapeDataString(assetId));
            // Escaping keeps '&' or '=' in a value from splitting the query, e.g. "A&B" becomes
            // "A%26B".
            Process.Start(url);
        }
    }
}
