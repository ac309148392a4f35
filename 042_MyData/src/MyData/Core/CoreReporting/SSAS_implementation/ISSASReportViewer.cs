/*
 * A viewer is a Form that shows a report by ID, modally or not, and exposes the current report.
 * Its factory builds one from an IReportingService, and the covariant type parameter must be both
 * a Form and an ISSASReportViewer.
 */
using System;
using System.Windows.Forms;
using MyData.Components.Services.SSASReporting.Interfaces;

namespace MyData.Core.CoreReporting.SSAS_implementation
{
    public interface ISSASReportViewer
    {
        IReport CurrentReport { get; }

        void ShowReport(Guid reportID, bool modal, Form parent);
    }

    public interface ISSASReportViewerFactory<out SSASViewerType>
        where SSASViewerType : Form, ISSASReportViewer
    {
        SSASViewerType CreateViewer(IReportingService reportingService);
    }
}
