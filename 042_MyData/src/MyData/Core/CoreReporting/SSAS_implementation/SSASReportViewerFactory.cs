/*
 * Creates SSAS report viewer forms of a chosen type by reflection, handing the reporting service
 * to each new viewer's constructor.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using MyData.Components;
using MyData.Components.Services.SSASReporting.Interfaces;
#endregion

namespace MyData.Core.CoreReporting.SSAS_implementation
{
    public class SSASReportViewerFactory<SSASViewerType> : ISSASReportViewerFactory<SSASViewerType>
                where SSASViewerType : Form, ISSASReportViewer
    {
        public SSASViewerType CreateViewer(IReportingService reportingService)
        {
            // The viewer type needs a public constructor accepting the reporting service, or
            // Activator throws MissingMethodException at runtime.
            return (SSASViewerType)Activator.CreateInstance(typeof(SSASViewerType), reportingService);
        }
    }
}
