using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using MyData.Components.Graffiti.Interface;
using log4net;

namespace MyData.Components.Graffiti.Implementation
{
    /// <summary>
    /// Checks graffiti incident report input: sequence numbers, incident identifiers, and a whole
    /// data set against an XSD schema.
    /// </summary>
    public class ValidateGraffitiFile : IValidateGraffitiFile
    {
        private const int SequenceNoLength = 6;
        private const int TrustedPartnerRefNoLength = 20;
        private const int GraffitiIncidentReportIdentifierLength = 15;
        private string _tempFile;

        /// <summary>
        /// Constructor
        /// </summary>
        public ValidateGraffitiFile()
        {
            
        }

        /// <summary>
        /// Get temp file
        /// </summary>
        /// <returns>XML temp file</returns>
        public string TempFile()
        {
            // Holds the temp file written by the last schema check, or null before any check has
            // run.
            return _tempFile;
        }

        /// <summary>
        /// Validate Sequence number
        /// Block the sequence number if it's greater than 6 or equal 0
        /// </summary>
        /// <param name="seqNumber">Sequence number</param>
        /// <returns>Valid or not bool flag</returns>
        public bool ValidSequenceNumber(string seqNumber)
        {
            // convert to number
            int number;
            // A failed parse leaves number at 0, so non-numeric text is rejected just like "0". A
            // null string throws on the Length check.
            Int32.TryParse(seqNumber, out number);
            // Both limits apply, for example "000123" passes, but "1234567" (7 chars) and "000000"
            // fail.
            if (number == 0 || seqNumber.Length > SequenceNoLength)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validate incident identifier
        /// Reject the incident request if it's longer than 15 or equal 0
        /// </summary>
        /// <param name="incidentIdentifier">Incident identifier</param>
        /// <returns>Valid or not bool flag</returns>
        public bool ValidIncidentIdentifier(string incidentIdentifier)
        {
            //convert to number for check if it's 0
            long number = 0;
            // Same rule as the sequence number but parsed as a 64-bit value, so identifiers of up
            // to 15 digits fit without overflow. Text that fails to parse is treated as 0 and
            // rejected.
            Int64.TryParse(incidentIdentifier, out number);
            if (number == 0 || incidentIdentifier.Length > GraffitiIncidentReportIdentifierLength)
            {
                return false;
            }
            return true;            
        }

        /// <summary>
        /// Validate DataSet Against Xsd
        /// </summary>
        /// <param name="xsdPath">resource path/xsd file location</param>
        /// <param name="graffitiDataSet">data</param>
        /// <param name="filePathService">dependancy file service</param>
        /// <returns>Valid of not bool flag</returns>
        public bool ValidateDataSetAgainstXsd(string xsdPath, GoodbyeGraffitiDataSet graffitiDataSet, IFilePathService filePathService)
        {
            // Only the data set is checked here, so a null filePathService fails later inside the
            // try and is logged as invalid.
            if (graffitiDataSet == null)
            {
                throw new ArgumentNullException();
            }
            bool isValid = true;
            try
            {
                var schemaSet = new XmlSchemaSet();
                // xsdPath is a manifest resource name in this assembly, not a disk path. An
                // unknown name gives a null stream and ends in the catch below.
                using (var sr = Assembly.GetAssembly(GetType()).GetManifestResourceStream(xsdPath))
                using (var schema = XmlReader.Create(sr))
                {
                    // The empty target namespace means the schema is used for elements with no
                    // namespace.
                    schemaSet.Add("", schema);
                }

                var xDoc = getXDocument(graffitiDataSet,filePathService);
                // The handler collects every schema error instead of throwing on the first one, so
                // all messages are logged before the result turns false.
                xDoc.Validate(schemaSet, (o, e) =>
                {
                    logger.Info(e.Message);
                    isValid = false;
                });
            }
            catch(Exception ex)
            {
                // On failure the temp file is removed here. On success it is kept, and TempFile()
                // still returns its path.
                if (filePathService.FileExist(_tempFile))
                {
                    filePathService.DeleteFile(_tempFile);
                }

                isValid = false;
                logger.Error(ex.Message);
            }            

            return isValid;
        }
        
        /// <summary>
        /// Helper function to get XML document
        /// </summary>
        /// <param name="ds">GoodbyeGraffitiDataSet</param>
        /// <returns>XDocument</returns>
        private XDocument getXDocument(GoodbyeGraffitiDataSet ds, IFilePathService filePathService)
        {
            // The path starts at the document root, so it only matches when the data set's root
            // element has this name.
            const string bulkGraffitiIncidentReportXPath = "GoodbyeGraffitiDataSet/BulkGraffitiIncidentReport";

            // This creates a new empty file on every call and replaces the previous path, so an
            // earlier temp file is no longer tracked.
            _tempFile = Path.GetTempFileName();
            try
            {
                filePathService.WriteFile(ds, _tempFile);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                throw;
            }            

            //modifying the XML structure since DataSet XML has additional node
            var xmlDoc = new XmlDocument();
            // With no resolver, loading never fetches external entities or DTDs referenced by the
            // file.
            xmlDoc.XmlResolver = null;
            
            try
            {
                xmlDoc.Load(_tempFile);

                if (xmlDoc.DocumentElement != null)
                {
                    // The data set wrapper element is swapped out so that the first report element
                    // becomes the root the XSD expects. When no report exists, the wrapper stays
                    // as the root.
                    if (xmlDoc.SelectSingleNode(bulkGraffitiIncidentReportXPath) != null)
                        xmlDoc.ReplaceChild(xmlDoc.SelectSingleNode(bulkGraffitiIncidentReportXPath), xmlDoc.DocumentElement);
                }
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message);
                throw;
            }
            
            return XDocument.Load(new XmlNodeReader(xmlDoc));
        }

        private static readonly ILog logger = LogManager.GetLogger(typeof(ValidateGraffitiFile));
    }
}
