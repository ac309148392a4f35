/*
 * Signed license envelope stored as an XML file: a handler version, the payload type identifier,
 * the encoded payload string, and a Base64 signature over it. WriteToFile and ReadFromFile
 * serialize the public fields with XmlSerializer and wrap every failure in LicenseException.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Cysalix.Licence
{
    public class LicenseContainer
    {
        public int Version;
        public string ContentIdentifier;
        public string ContentString;
        public string Signature;


        public static void WriteToFile(LicenseContainer c, String filename)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(LicenseContainer));
                using (TextWriter tw = new StreamWriter(filename))
                {
                    ser.Serialize(tw, c);
                }
            }
            catch (Exception ex)
            {
                throw new LicenseException("Unable to write license file.", ex);
            }
        }

        public static LicenseContainer ReadFromFile(String filename) 
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(LicenseContainer));
                using (TextReader reader = new StreamReader(filename))
                {
                    var content = (LicenseContainer)ser.Deserialize(reader);
                    return content;
                }
            }
            catch (Exception ex)
            {
                // Any failure, malformed XML included, is reported with this message, and the
                // original exception is kept as the inner exception.
                throw new LicenseException("Unable to find license file.", ex);
            }
        }
    }
}
