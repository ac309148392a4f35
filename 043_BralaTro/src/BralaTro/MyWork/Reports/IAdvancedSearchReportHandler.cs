/*
 * Contract for a report that can be previewed: title, description and settable subtitle text, a
 * default XPO criteria, and a preview call that takes a parent form, a collection and a criteria.
 */
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace MyData.MyWork.Reports
{
    public interface IAdvancedSearchReportHandler
    {
        string ReportTitle { get; }
        string SubTitle { get; set; }
        string Description { get; }

        CriteriaOperator DefaultCriteriaOperator { get; }
        void ShowReportPreview(Form parentForm, XPCollection sourceCollection, CriteriaOperator co);
    }
}
