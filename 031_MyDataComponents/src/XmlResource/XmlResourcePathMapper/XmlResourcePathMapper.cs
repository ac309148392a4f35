/*
 * Maps an XML resource kind to a folder under a base directory and appends a file name to it. The
 * base mapper requires the directory to exist when it is built and returns null for any kind it
 * has no case for. The extension mapper adds an Extension subfolder to each folder and refuses the
 * asset index kind.
 */
using MyData.Resource;
using MyData.Resource.XmlResource;

namespace MyData.Components.XmlResource.XmlResourcePathMapper
{
    public class NormalXmlResourcePathMapper : IXmlResourcePathMapper
    {
        private readonly string _basePath;

        public NormalXmlResourcePathMapper(string basePath)
        {
            if (!System.IO.Directory.Exists(basePath))
            {
                throw new System.ArgumentException("Cannot find base path.", "basePath");
            }

            _basePath = basePath;
        }

        public virtual string TranslateFilePath(XmlType type, string filename)
        {
            // Plain concatenation works because every folder ends in a backslash, e.g. base
            // C:\Data, View and a.xml give C:\Data\XML\GUI\a.xml. For a kind that maps to null,
            // the result is just the file name.
            return TranslatePath(type) + filename;
        }

        public virtual string TranslatePath(XmlType type)
        {
            switch (type)
            {
                case XmlType.View:
                    return string.Format(@"{0}\XML\GUI\", _basePath);

                case XmlType.Database:
                    return string.Format(@"{0}\XML\DB\", _basePath);

                case XmlType.AssetIndex:
                    return string.Format(@"{0}\XML\", _basePath);

                case XmlType.ReportDatabase:
                    return string.Format(@"{0}\XML\ReportDB\", _basePath);

            }

            return null;
        }
    }

    public class ExtensionXmlResourcePathMapper : NormalXmlResourcePathMapper
    {
        public ExtensionXmlResourcePathMapper(string basePath) : base(basePath)
        {
        }

        public override string TranslatePath(XmlType type)
        {
            if (type == XmlType.AssetIndex)
            {
                throw new System.NotSupportedException("Xml Extension is not supported for AssetIndex.xml");
            }

            // E.g. Database becomes {base}\XML\DB\Extension\, so extension files sit beside, not
            // in place of, the normal ones.
            return base.TranslatePath(type) + @"Extension\";
        }
    }
}
