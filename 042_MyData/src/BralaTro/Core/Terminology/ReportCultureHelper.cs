/*
 * Loads report terminology for a culture from an XML file and returns the entry for one report.
 * GetReportCultures looks for the culture's .xml file in the ReportCulture folder under the
 * application data path, then under the shared directory. It deserializes the first file found
 * into a CultureReportCarCollection, whose CultureReports array holds one CultureReport per
 * report. Only the culture "ca" has a fallback, an XML resource embedded in the executing
 * assembly; any other culture with no file is logged and raised as an exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using log4net;
using MyData.Util;

namespace MyData.Core.Terminology
{
    /// <summary>
    /// Root of a culture file: a CultureReports element whose CultureReport children each map to
    /// one CultureReport.
    /// </summary>
    [Serializable]
    [XmlRoot("CultureReportCarCollection")]
    public class CultureReportCarCollection
    {
        [XmlArray("CultureReports")]
        [XmlArrayItem("CultureReport", typeof(CultureReport))]
        public CultureReport[] CultureReport { get; set; }

    }

    /// <summary>
    /// Terminology for one report, keyed by ID; each property is read from the child element of the
    /// same name.
    /// </summary>
    [Serializable]
    public class CultureReport
    {
        [XmlElement("ID")]
        public string ID { get; set; }

        [XmlElement("Title")]
        public string Title { get; set; }

        [XmlElement("Menu")]
        public string Menu { get; set; }

        [XmlElement("OpeningBalanceType")]
        public string OpeningBalanceType { get; set; }

        [XmlElement("ClosingBalanceType")]
        public string ClosingBalanceType { get; set; }

        [XmlElement("AddtionType")]
        public string AddtionType { get; set; }

        [XmlElement("WriteOffType")]
        public string WriteOffType { get; set; }

        [XmlElement("DepreciationType")]
        public string DepreciationType { get; set; }

        [XmlElement("DepreciationWriteOffType")]
        public string DepreciationWriteOffType { get; set; }

        [XmlElement("ProceedType")]
        public string ProceedType { get; set; }

        [XmlElement("ProfitLossType")]
        public string ProfitLossType { get; set; }

        [XmlElement("RV_TYPE")]
        public string RV_TYPE { get; set; }

        [XmlElement("WDV_TYPE")]
        public string WDV_TYPE { get; set; }

        [XmlElement("ACC_DEP_TYPE")]
        public string ACC_DEP_TYPE { get; set; }
    }

    public class ReportCultureHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ReportCultureHelper));

        public static CultureReport GetReportCultures(string reportName, string cultureName)
        {
            // Stays empty unless one of the two locations has the file. For culture "fr" the first
            // candidate is ApplicationDataPath\ReportCulture\fr.xml, then the same path under
            // MDPSharedDirPath.
            var cultureFileName = "";
            var appDataPath = MDUtilities.ApplicationDataPath + "\\ReportCulture";
            var appfileName = MDUtilities.ApplicationDataPath + "\\ReportCulture\\" + cultureName + ".xml";
            if (Directory.Exists(appDataPath) && File.Exists(appfileName))
            {
                cultureFileName = appfileName;
            }
            else
            {
                var mdpDataPath = MDUtilities.MDPSharedDirPath + "\\ReportCulture";
                var mdpfileName = MDUtilities.MDPSharedDirPath + "\\ReportCulture\\" + cultureName + ".xml";
                if (Directory.Exists(mdpDataPath) && File.Exists(mdpfileName))
                {
                    cultureFileName = mdpfileName;
                }
            }

            var serializer = new XmlSerializer(typeof(CultureReportCarCollection));

            if (string.IsNullOrEmpty(cultureFileName))
            {
                // A missing file for any culture other than "ca" ends here. For example, "fr"
                // throws with "Cultural file - fr.xml not found."
                if (cultureName != "ca")
                {
                    var errMes = string.Format("Cultural file - {0}.xml not found.", cultureName);
                    Logger.Error(errMes);
                    throw new System.Exception(errMes);
                }

                Assembly _assembly;
                Stream _imageStream;
                _assembly = Assembly.GetExecutingAssembly();
                _imageStream =
                    _assembly.GetManifestResourceStream(_assembly.GetName().Name + ".Terminology.ca.xml");
                using (_imageStream)
                using (var sr = new StreamReader(_imageStream))
                {
                    var cr = (CultureReportCarCollection)serializer.Deserialize(sr);
                    // Returns the first report whose ID equals reportName using an ordinal,
                    // case-sensitive comparison, or null when none matches.
                    return cr.CultureReport.FirstOrDefault(report => report.ID == reportName);
                }
            }

            // A file found on disk takes precedence over the embedded resource, even for "ca".
            using (var sr = new StreamReader(cultureFileName))
            {
                var cr = (CultureReportCarCollection)serializer.Deserialize(sr);
                return cr.CultureReport.FirstOrDefault(report => report.ID == reportName);
            }
        }
    }
}
