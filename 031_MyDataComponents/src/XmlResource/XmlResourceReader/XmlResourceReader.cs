/*
 * Reads XML resources by kind and file name. The empty reader answers as if no resource exists.
 * The file-system reader asks a path mapper for a file path or folder, then checks the disk, loads
 * and parses a file, or lists matching names. Read returns null both for a missing file and for
 * one that fails to load, logging a warning in each case.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using MyData.Resource;
using MyData.Resource.XmlResource;
using log4net;

namespace MyData.Components.XmlResource.XmlResourceReader
{
    public class EmptyResourceReader : IXmlResourceReader
    {
        public XmlDocument Read(XmlType type, string filename)
        {
            return null;
        }

        public bool Exists(XmlType type, string filename)
        {
            return false;
        }

        public IEnumerable<string> Enumerate(XmlType type)
        {
            return new string[] { };
        }

        public IEnumerable<string> Enumerate(XmlType type, string pattern)
        {
            return new string[] { };
        }
        
        /// <summary>
        /// One shared instance is enough because the reader keeps no state.
        /// </summary>
        public static EmptyResourceReader Default = new EmptyResourceReader();
    }

    public class FileSystemResourceReader : IXmlResourceReader
    {
        private readonly IXmlResourcePathMapper _pathMapper;
        private static readonly ILog Logger = LogManager.GetLogger(typeof (FileSystemResourceReader));

        public FileSystemResourceReader(IXmlResourcePathMapper resourcePathMapper)
        {
            _pathMapper = resourcePathMapper;
        }

        public XmlDocument Read(XmlType type, string filename)
        {
            string filePath = _pathMapper.TranslateFilePath(type, filename);
            // The warning is logged here, but the load below tests the path itself, so a missing
            // file simply falls through to the null return.
            if (!Exists(type, filename))
            {
                Logger.WarnFormat("Unable to locate XML resource in {0}.", filePath);
            }

            if (File.Exists(filePath))
            {
                try
                {
                    // Any exception from loading or parsing is caught and logged with its
                    // exception object, so the caller gets null instead of an error.
                    XmlDocument returnDoc = new XmlDocument();
                    returnDoc.Load(filePath);
                    return returnDoc;
                }
                catch (System.Exception ex)
                {
                    Logger.WarnFormat("Unable to parse XML resource from {0}.", filePath);
                    Logger.Warn("Possible corrupted XML resource.", ex);
                }
            }

            return null;
        }

        public bool Exists(XmlType type, string filename)
        {
            string filePath = _pathMapper.TranslateFilePath(type, filename);
            return File.Exists(filePath);
        }

        public IEnumerable<string> Enumerate(XmlType type)
        {
            return Enumerate(type, "*.*");
        }

        public IEnumerable<string> Enumerate(XmlType type, string pattern)
        {
            // Exceptions from the mapper propagate, such as the extension mapper's refusal of
            // AssetIndex. A null folder makes the DirectoryInfo constructor throw.
            string folderPath = _pathMapper.TranslatePath(type);

            var dirInfo = new DirectoryInfo(folderPath);
            if (dirInfo.Exists)
            {
                // pattern follows GetFiles wildcard rules. Only bare names are returned, so they
                // can be passed back to Read or Exists with the same kind.
                var list = dirInfo.GetFiles(pattern);
                return list.Select(x => x.Name);
            }

            return new string[] { };
        }
    }
}
