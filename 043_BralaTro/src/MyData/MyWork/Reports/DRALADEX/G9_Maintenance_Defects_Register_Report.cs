/*
 * Builds the G9 defects register form on the DRALADEX base. It lists the work items inspected in
 * the chosen period, earliest first, under eight captioned columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.DRALADEX.G9_Maintenance_Defects_Register_Report
{
    /// <summary>
    /// The DRALADEX G9 - Maintenance Defects Register form.
    /// </summary>
    public class ReportForm : DRALADEXReportFormBase
    {
        public ReportForm() : base("G9 - Maintenance Defects Register") { }

        protected override CriteriaOperator Criteria(DateTime from, DateTime to)
        {
            // The range is half-open, so an item inspected exactly at `to` is left out and belongs
            // to the next period. Back-to-back periods therefore never count an item twice.
            return CriteriaOperator.Parse("InspectionDate >= ? AND InspectionDate < ?", from, to);
        }

        protected override System.Collections.IEnumerable Rows(IList<WorkItem> items)
        {
            // This stays a lazy sequence, with no ToList. Items with equal dates keep their input
            // order because OrderBy is stable.
            return items.OrderBy(i => i.InspectionDate);
        }

        protected override string[] Fields
        {
            get { return new[] { "InspectionDate|Found", "AssetID|Asset ID", "DefectName|Defect", "DefectLocation|Location", "LocalPriorityFactor|Priority", "DueDate|Due", "Status", "CompleteDate|Repaired" }; }
        }
    }
}
