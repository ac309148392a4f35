/*
 * Acts as the XML root element, holding the repeated Instance entries. It is saved to and loaded
 * from the file path in Constants.INSTANCE_CONFIG_FILE_PATH through XmlHelper. Load is static and
 * returns a new object, and Save overwrites that same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Cysalix.Common.Xml;
using System.Xml.Serialization;

namespace myDataWebService.Configuration
{
    [Serializable()]
    [System.Xml.Serialization.XmlType(AnonymousType = true)]
    [XmlRoot (ElementName="InstanceConfiguration",IsNullable=false)]
    public class InstanceConfiguration
    {


        /// <summary>
        /// Starts with an empty list so a root with no Instance elements never leaves the property
        /// null.
        /// </summary>
        public InstanceConfiguration() 
        {
            Instance = new List<Instance>();
        }

        /// <summary>
        /// Keeps the caller's list itself, so later changes to that list show up here and in Save.
        /// </summary>
        public InstanceConfiguration(List<Instance> lstInstanceConfiguration) 
        {
            Instance = lstInstanceConfiguration;   
        }

        [XmlElement(ElementName = "Instance")]
        public List<Instance> Instance { get; set; }



        public void Save()
        {
            XmlHelper.Serialise(this, Constants.INSTANCE_CONFIG_FILE_PATH);
        }

        public static InstanceConfiguration Load()
        {
            // Checking first turns a missing file into a FileNotFoundException that carries the
            // path, before any deserialising is tried.
            if (!File.Exists(Constants.INSTANCE_CONFIG_FILE_PATH))
            {
                throw new FileNotFoundException("Configuration file does not exist. You must created it first", Constants.INSTANCE_CONFIG_FILE_PATH);
            }

            return XmlHelper.Deserialise<InstanceConfiguration>(Constants.INSTANCE_CONFIG_FILE_PATH);
        }
    }
}
