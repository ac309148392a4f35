namespace MyData.Components
{
    using System.Xml;

    /// <summary>
    /// Interface to get the report generator 
    /// </summary>
    public interface IDetailReportGenerator
    {
        /// <summary>
        /// To generate report
        /// </summary>
        /// <param name="reportNode">ReportNode to generate the specific report</param>
        /// <returns>Report XmlNode</returns>
        XmlNode GenerateReport(XmlNode reportNode);
    }
}
