using System.Collections.Generic;
using System.Xml.Serialization;

namespace Cysalix.Common.WebService
{
    /// <summary>
    /// The fields of one asset category that the web service offers, as stored in its XML file.
    /// </summary>
    [XmlRoot("Fields")]
    public class Fields : List<Field>
    {
    }

    public class Field
    {
        public Field()
        {
        }

        public Field(string name, bool readOnly)
        {
            Name = name;
            ReadOnly = readOnly;
        }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlAttribute]
        public bool ReadOnly { get; set; }
    }
}
