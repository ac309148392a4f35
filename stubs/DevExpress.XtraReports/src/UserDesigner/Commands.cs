// Stand-in for the command surface of DevExpress.XtraReports.UserDesigner: the designer's
// commands, their visibility, the state of the open report and the handlers the code plugs in.
namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand { NewReport, NewReportWizard, OpenFile, SaveFile, SaveFileAs, SaveAll }

    public enum CommandVisibility { None, All }

    public enum ReportState { None, Opened, Changed, Saved }

    public enum DesignDockPanelType { FieldList }

    /// <summary>Takes over designer commands: CanHandleCommand claims a command (and says whether
    /// later handlers may run too), HandleCommand carries it out.</summary>
    public interface ICommandHandler
    {
        void HandleCommand(ReportCommand command, object[] args);

        bool CanHandleCommand(ReportCommand command, ref bool useNextHandler);
    }
}
