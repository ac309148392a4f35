/*
 * Holds one Instance entry of the XML configuration, read from the ID, Url and
 * PhysicalDirectoryLocation attributes. XmlSerializer needs the public parameterless constructor.
 */
using System.Xml.Serialization;

namespace myDataWebService.Configuration
{
    public class Instance : IInstance
    {
        public Instance(){}



        [XmlAttribute(AttributeName="ID")]
        public string InstanceID { get; set; }

        [XmlAttribute(AttributeName="Url")]
        public string InstanceURL { get; set; }

        [XmlAttribute(AttributeName = "PhysicalDirectoryLocation")]
        public string InstancePhysicalDirectoryPath { get; set; }
    }
}
