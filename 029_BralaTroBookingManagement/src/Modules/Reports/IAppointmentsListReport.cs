/*
 * Contract for a named appointments report. It supplies a filter criteria, its own grid view, a
 * start/end range with a setter, and an IsFixedTimeRange flag.
 */
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.BookingManagement.Modules.Reports
{
    public interface IAppointmentsListReport
    {
        string ReportName { get; }
        string Description { get; }
        CriteriaOperator Criteria { get; }
        GridView GetGridView();
        bool IsFixedTimeRange { get; }
        System.DateTime StartDateTime { get; }
        System.DateTime EndDateTime { get; }
        void SetStartEndDateTime(System.DateTime startDateTime, System.DateTime endDateTime);
    }
}
