/*
 * Loads graffiti incident report rows into a table it keeps, and exports a filtered subset of them
 * as an upload XML file. The constructor builds its own file service, helper and service around
 * the given database service, so each presenter has separate instances. A load method must run
 * before TransformReportDataToXml, because the export builds its view from the stored table.
 */
using System;
using System.Data;
using System.ComponentModel;
using MyData.Components.Graffiti.Implementation;
using Cysalix.Data.Database;

namespace MyData.Components.Graffiti
{
    /// <summary>
    /// Graffiti Incident report presenter that is responsible for getting report data
    /// and transforming it to graffiti uploadable xml format
    /// </summary>
    public class GraffitiIncidentReportPresenter
    {
        private readonly GraffitiService _graffitiService;
        private readonly MyData.Components.Graffiti.Interface.IFilePathService _filePathService;
        private readonly MyData.Components.Graffiti.Interface.IGraffitiHelper _graffitiHelper;

        private DataTable _reportData = null;
        public DataTable ReportData { get { return _reportData; } }
        /// <summary>
        /// Reports 0 before any load instead of reading from the null table.
        /// </summary>
        public Int32 TotalRecords { get { return _reportData != null ? _reportData.Rows.Count : 0; } }

        public GraffitiIncidentReportPresenter(IDatabaseService databaseService)
        {
            _filePathService = new FilePathService();
            _graffitiHelper = new GraffitiHelper(databaseService);
            _graffitiService = new GraffitiService(_filePathService, _graffitiHelper);
        }

        public void LoadOutstandingGraffitiReportData()
        { /*Load all graffiti incident reports, where externalId is null*/
            _reportData = _graffitiService.GetOutstandingGraffitiReportData();
        }

        internal void LoadGraffitiReportData(string filter)
        {
            _reportData = _graffitiService.GetGraffitiReportData(filter);
        }

        internal void TransformReportDataToXml(string fileLocation, string filter, BackgroundWorker workerThread)
        {
            var sourceView = new DataView(_reportData);
            // The filter uses DataView RowFilter syntax and only narrows which loaded rows are
            // exported; it does not query the database again.
            sourceView.RowFilter = filter;

            _graffitiService.TransformToPoliceUploadFormat(sourceView, fileLocation, workerThread);
        }
    }
}
