/*
 * Starts a new IReport or loads an existing one, each with a parent form.
 */
using System.Windows.Forms;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Core.CoreReporting.SSAS_implementation
{
    public interface IReportInitialiser
    {
        void NewReport(IReport report, Form parent);

        void LoadReport(IReport report, Form parent);
    }
}
