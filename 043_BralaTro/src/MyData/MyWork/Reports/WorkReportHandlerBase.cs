using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using MyData.Components.Reporting;

namespace MyData.MyWork.Reports
{
    /// <summary>
    /// A standard work report: its title, subtitle and description for the report form, the
    /// criteria the form starts with, and the report it makes of the rows found (previewed over the
    /// form), with the council's logo in its heading.
    /// </summary>
    public abstract class WorkReportHandlerBase : IAdvancedSearchReportHandler
    {
        protected XtraReport report;
        protected string reportTitle;
        protected string subTitle;
        protected string description;
        protected CriteriaOperator defaultCriteriaOperator;
        protected string logoFilePath = ReportHelper.ReportLogoFilePath;

        public string ReportTitle
        {
            get { return reportTitle; }
        }

        public string SubTitle
        {
            get { return subTitle; }
            set { subTitle = value; }
        }

        public string Description
        {
            get { return description; }
        }

        public CriteriaOperator DefaultCriteriaOperator
        {
            get { return defaultCriteriaOperator; }
        }

        internal abstract void GenerateReport(XPCollection sourceCollection, CriteriaOperator co);

        public virtual void ShowReportPreview(Form parentForm, XPCollection sourceCollection, CriteriaOperator co)
        {
            GenerateReport(sourceCollection, co);
            if (report != null) report.ShowPreviewDialog();
        }
    }
}
