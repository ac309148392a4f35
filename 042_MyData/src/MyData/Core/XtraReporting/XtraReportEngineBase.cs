/*
 * Base for report engines backed by a DevExpress XtraReport: subclasses fill the report field,
 * while this class stores the logo path, shows a preview and can export the report to a PDF in the
 * temp folder.
 */
using System.Xml;

using DevExpress.XtraReports.UI;

using MyData.Components.Reporting;

namespace MyData.Core.XtraReporting
{
    public abstract class XtraReportEngineBase : ReportEngine
    {
        protected XtraReport report;
        protected string logoFilePath;

        protected override void InitReport(string logoPath)
        {
            logoFilePath = logoPath;
        }

        protected override void TransformReport(XmlDocument xmlReport)
        {
            // do nothing for this type of report
        }

        protected override void DisplayReport(System.Windows.Forms.Form parentForm)
        {
            // Nothing is shown while no subclass has built a report.
            if (report != null)
            {
                report.ShowPreviewDialog();
            }
        }

        protected override void CleanupReport()
        {
            // do nothing
        }

        public string GetExportToPdfFileString(string logoFile, string fileName)
        {
            // Builds the report on demand with the given logo file when it has not yet been
            // populated.
            if (report == null)
                PopulateReport(logoFile, null);
            string fileFullPath, result;
            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    // For fileName "Summary" this gives the temp folder, a separator and
                    // "Summary.pdf"; a null or empty name returns null, and so does any export
                    // failure.
                    fileFullPath = System.IO.Path.GetTempPath() + "\\" + fileName + ".pdf";
                    report.ExportToPdf(fileFullPath);
                    result = fileFullPath;
                }
                catch
                {
                    result = null;
                }
            }
            else
            {
                return null;
            }
            return result;
        }
    }
}
