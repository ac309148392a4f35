/*
 * Serves the report list view by wrapping the reporting service, the report initialiser and the
 * handler for one generator's report type. It lists the saved reports and passes a chosen one on
 * to be opened. A new report is made by opening the SSAS report dialog with all the dependencies
 * this presenter holds, and a deletion is written back through the report itself.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Components.Services.SSASReporting.Interfaces;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Generators;

namespace MyData.Core.CoreReporting.SSAS_implementation.SSASNewAndUpdateReport
{
    /// <summary>
    /// The saved cube reports of one report type: a new one is generated through the SSAS report
    /// dialog of the handler, a saved one is opened in the initialiser's viewer or deleted.
    /// </summary>
    public class NewLoadSSASReportViewPresenter
    {
        private readonly IReportingService _reportingService;
        private readonly IReportInitialiser _reportInitialiser;
        private readonly IGenericReportHandler _handler;
        private readonly IReportGenerator _reportGenerator;
        private readonly IEnumerable<IAssetCategoryMetadata> _assetCategories;
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;

        public NewLoadSSASReportViewPresenter(IReportingService reportingService, IReportInitialiser reportInitialiser,
            IGenericReportHandler handler, IReportGenerator reportGenerator, IEnumerable<IAssetCategoryMetadata> assetCategories,
            IDatabaseService databaseService, IMessageService messageService)
        {
            _reportingService = reportingService;
            _reportInitialiser = reportInitialiser;
            _handler = handler;
            _reportGenerator = reportGenerator;
            _assetCategories = assetCategories;
            _databaseService = databaseService;
            _messageService = messageService;
        }

        public string Title
        {
            get { return _handler.Title; }
        }

        /// <summary>
        /// The saved reports of the generator's type, newest first.
        /// </summary>
        public List<IReport> GetReports()
        {
            // Materialised as a new list sorted by Timestamp, newest first, so the view gets a
            // fixed snapshot.
            return _reportingService.GetReports(_reportGenerator.ReportType).OrderByDescending(report => report.Timestamp).ToList();
        }

        public void NewReport(Form owner)
        {
            // The dialog gets the same handler, categories, services, generator and initialiser,
            // plus the shared financial-year helper.
            using (var dialog = new SSASReportDialog(_handler, _assetCategories, _databaseService, _messageService, _reportingService,
                _reportGenerator, _reportInitialiser, FinancialYearHelper.Instance))
            {
                // Blocks until the dialog closes, and the using block then disposes it.
                dialog.ShowDialog(owner);
            }
        }

        public void LoadReport(IReport report, Form owner)
        {
            _reportInitialiser.LoadReport(report, owner);
        }

        public void DeleteReport(IReport report)
        {
            // Deleting only sets the flag and then persists it through UpdateReport. No record is
            // removed here.
            report.IsDeleted = true;
            report.UpdateReport();
        }
    }
}
