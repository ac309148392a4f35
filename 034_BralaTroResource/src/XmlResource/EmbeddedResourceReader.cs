/*
 * Reads XML documents embedded as manifest resources in an assembly loaded by name, using an
 * IXmlResourcePathMapper to turn an XmlType and a file name into a resource path. The set of
 * resource names is captured once, at construction, and serves the existence checks and
 * enumeration. Read opens the stream directly and, after logging, returns null when the resource
 * is missing or fails to parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using log4net;
using MyData.Resource;

namespace MyData.Resource.XmlResource
{
    public class EmbeddedResourceReader : IXmlResourceReader
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(EmbeddedResourceReader));

        private readonly Assembly _resourceAssembly;
        private readonly HashSet<string> _resourceLookup;
        private readonly IXmlResourcePathMapper _pathMapper;

        public EmbeddedResourceReader(string resourceAssemblyName, IXmlResourcePathMapper resourcePathMapper)
        {
            _resourceAssembly = Assembly.Load(resourceAssemblyName);
            _pathMapper = resourcePathMapper;
            // This snapshot of names is what Exists and Enumerate consult; lookups against it are
            // exact and case-sensitive.
            _resourceLookup = new HashSet<string>(_resourceAssembly.GetManifestResourceNames());
        }

        public XmlDocument Read(XmlType type, string filename)
        {
            var path = _pathMapper.TranslateFilePath(type, filename);

            // A failed lookup only logs a warning; the stream is still requested below.
            if (Exists(type, filename) == false)
                Logger.WarnFormat("Unable to locate XML resource in {0}.", path);

            using (var resource = _resourceAssembly.GetManifestResourceStream(path))
            {
                if (resource == null)
                {
                    Logger.WarnFormat("Unable to read XML resource in {0}. Possbile permission issue.", path);
                }
                else
                {
                    try
                    {
                        var document = new XmlDocument();
                        document.Load(resource);

                        return document;
                    }
                    catch (Exception e)
                    {
                        Logger.WarnFormat("Unable to parse XML resource from {0}.", path);
                        Logger.Warn("Possible corrupted XML resource.", e);
                    }
                }
            }

            // Reached when the stream is missing or the XML fails to load, so callers must be
            // ready for a null document.
            return null;
        }

        public bool Exists(XmlType type, string filename)
        {
            var path = _pathMapper.TranslateFilePath(type, filename);
            return _resourceLookup.Contains(path);
        }

        public IEnumerable<string> Enumerate(XmlType type)
        {
            var resourcePath = _pathMapper.TranslatePath(type);
            // These are the prefixes of other types that extend this type's prefix. For AssetIndex
            // they are the View, Database and ReportDatabase prefixes; for the other types the
            // list is empty.
            var nestedPaths = Enum.GetValues(typeof(XmlType)).Cast<XmlType>()
                .Select(t => _pathMapper.TranslatePath(t))
                .Where(p => p.Length > resourcePath.Length && p.StartsWith(resourcePath))
                .ToList();
            // A prefix match that skips resources belonging to a longer prefix of another type, so
            // the AssetIndex prefix "X.XML." does not match GUI, DB or ReportDB resources.
            return _resourceLookup.Where(x => x.StartsWith(resourcePath) && !nestedPaths.Any(p => x.StartsWith(p)));
        }

        public IEnumerable<string> Enumerate(XmlType type, string pattern)
        {
            var resourcePath = _pathMapper.TranslatePath(type);

            // Dots are escaped and each * becomes .*, so with resource name Res, type View and
            // pattern "*.xml" the regex is ^Res\.XML\.GUI\..*\.xml. It is matched
            // case-insensitively and anchored only at the start.
            var tmpResourcePath = resourcePath.Replace(".", @"\.");

            pattern = pattern.Replace(".", @"\.");
            pattern = pattern.Replace("*", ".*");

            var tmpPattern = "^" + tmpResourcePath + pattern;

            var patternRegex = new Regex(tmpPattern, RegexOptions.IgnoreCase);

            var results = new List<string>();

            foreach (var resource in Enumerate(type))
            {
                if (patternRegex.Match(resource).Success)
                {
                    // The type prefix is stripped so that results are bare file names such as
                    // "Main.xml", and each name is added only once.
                    var filename = resource.Replace(resourcePath, "");
                    if (!results.Contains(filename))
                        results.Add(filename);
                }
            }

            return results;
        }
    }
}
