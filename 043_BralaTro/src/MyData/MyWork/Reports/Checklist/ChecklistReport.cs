/*
 * Builds a report with one row per defect item of the checklist, giving the item's group, its name
 * and the names of its planned work activities joined with commas. For a null checklist, null rows
 * are passed to ReportTableHelper.ToTable under the plain title "Checklist".
 */
using System.Linq;
using DevExpress.XtraReports.UI;

namespace MyData.MyWork.Reports.Checklist
{
    /// <summary>
    /// A checklist's defect groups and defect items with the work activities planned for each.
    /// </summary>
    public class ChecklistReport : XtraReport
    {
        public ChecklistReport(Entity.XPO.Checklist checklist)
        {
            Name = GetType().Name;
            DisplayName = checklist == null ? "Checklist" : string.Format("Checklist: {0}", checklist.Name);
            var rows = checklist == null ? null : checklist.DefectGroups.SelectMany(group => group.DefectItems.Select(item => new
            {
                Group = group.Name, Item = item.Name,
                Activities = string.Join(", ", item.PlanningWorkActivites.Select(a => a.WorkActivityName))
            })).ToList();
            DataSource = ReportTableHelper.ToTable("Checklist", rows, "Group|Defect Group", "Item|Defect Item", "Activities|Planned Work Activities");
        }
    }
}
