/*
 * Presenter for saving a report: it holds a SaveReportModel, shows a dialog and offers separate
 * save and discard actions.
 */
using System.Windows.Forms;

namespace MyData.Core.CoreReporting.SSAS_implementation.SSASSaveReport
{
    public interface ISaveSSASReportPresenter
    {
        SaveReportModel Model { get; }

        DialogResult LoadUIDialog(IWin32Window parent);

        void SaveReport();

        void DiscardReport();
    }
}
