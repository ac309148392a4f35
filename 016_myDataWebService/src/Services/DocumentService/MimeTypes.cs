/*
 * Defines the mimeTypes configuration section that DocumentHelper reads to map file extensions to
 * content types. The section exposes one default collection of elements keyed by their ext
 * attribute, and each element carries a required contentType.
 */
using System.Configuration;

namespace myDataWebService.Services.DocumentService
{
    public class MimeTypesSectionHandler : ConfigurationSection
    {
        [ConfigurationProperty("mimeTypes", IsDefaultCollection = true)]
        public MimeTypesCollection MimeTypes
        {
            get { return base["mimeTypes"] as MimeTypesCollection; }
        }
    }

    [ConfigurationCollection(typeof(MimeTypeConfigElement))]
    public class MimeTypesCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// Indexed by the extension exactly as it is stored, such as ".pdf"; an unknown key yields
        /// null rather than throwing.
        /// </summary>
        public MimeTypeConfigElement this[string ext]
        {
            get { return BaseGet(ext) as MimeTypeConfigElement; }
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            // AddRemoveClearMap lets configuration files build the collection with add, remove and
            // clear elements.
            get { return ConfigurationElementCollectionType.AddRemoveClearMap; }
        }

        protected override object GetElementKey(ConfigurationElement element)
        {
            // The ext value is the element's key, so two entries for the same extension map to a
            // single key.
            return ((MimeTypeConfigElement)element).Ext;
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new MimeTypeConfigElement();
        }
    }

    public class MimeTypeConfigElement : ConfigurationElement
    {
        [ConfigurationProperty("ext", IsRequired = true, IsKey = true)]
        public string Ext
        {
            get { return (string)base["ext"]; }
            set { base["ext"] = value; }
        }

        [ConfigurationProperty("contentType", IsRequired = true)]
        public string ContentType
        {
            get { return (string)base["contentType"]; }
            set { base["contentType"] = value; }
        }
    }
}
