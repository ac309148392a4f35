/*
 * Cleans deleted reports, either without a UI or with a Windows Forms owner form.
 */
using System.Windows.Forms;

namespace MyData.Components.Services.SSASReporting.Implementation
{
    public interface ISSASReportsCleanup
    {
        void CleanDeletedReportsWithUi(Form form);
        void CleanDeletedReports();
    }
}
