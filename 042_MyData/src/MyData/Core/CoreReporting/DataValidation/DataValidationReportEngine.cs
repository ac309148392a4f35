/*
 * Runs the data validation as a report. GenerateReport drives the presenter of a
 * DataValidationReportForm to validate every category synchronously, and turns each finished
 * category into a progress step. DisplayReport then shows that same form with its filled results.
 * No XML is produced, so GenerateReport returns null and the init, transform and cleanup steps are
 * empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Cysalix.Common.Util;
using Cysalix.Controls.Utilities;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Components.Services;

namespace MyData.Core.CoreReporting.DataValidation
{
    public class DataValidationReportEngine : ReportEngine
    {
        #region attributes

        private readonly IReportMetaData _reportMetaData;
        private readonly System.DateTime _statementDate;
        private readonly int _interval;
        /// <summary>
        /// Running total passed to SetProgress; it is reset to 0 at the start of each
        /// GenerateReport.
        /// </summary>
        private int progress;
        /// <summary>
        /// Created once in the constructor, so the form validated in GenerateReport is the same one
        /// DisplayReport shows.
        /// </summary>
        private readonly DataValidationReportForm _form;

        #endregion

        #region constructors

        public DataValidationReportEngine(IEnumerable<IAssetCategoryMetadata> assetCategories, IReportMetaData reportMetaData, IAssetNavigationService navigationService, IDatabaseService databaseService)
        {
            _reportMetaData = reportMetaData;

            _statementDate = reportMetaData.ReportStatementDate;

            //to calculate when to update the progress
            var categoryCount = assetCategories.Count();
            // Integer division, so the steps may not reach 100, for example 3 categories give 33
            // each and end at 99. Zero categories skip the division, and more than 100
            // categories give a step of 0.
            _interval = categoryCount > 0 ? 100 / categoryCount : 0;

            _form = new DataValidationReportForm(assetCategories, reportMetaData, navigationService, databaseService);
        }

        #endregion

        #region MyData.Components.Reporting.ReportEngine overriden members

        protected override void InitReport(string logoPath) { }

        protected override XmlDocument GenerateReport()
        {
            progress = 0;
            // The handler is attached only while ValidateData runs and is detached after it
            // returns, so a second run does not add a second handler and double the steps.
            _form.Presenter.CategoryValidated += PresenterOnCategoryValidated;
            _form.Presenter.StatementDate = _statementDate;
            _form.Presenter.ValidateData();
            _form.Presenter.CategoryValidated -= PresenterOnCategoryValidated;
            
            return null;
        }

        private void PresenterOnCategoryValidated(object sender, EventArgs<IAssetCategoryMetadata> eventArgs)
        {
            // With 4 categories the step is 25, so progress goes 25, 50, 75 and 100 as each
            // category finishes.
            progress += _interval;
            SetProgress(progress);
        }
        
        protected override void TransformReport(XmlDocument xmlReport) { }

        protected override void DisplayReport(Form parentForm)
        {
            UIHelper.ShowForm(_form, parentForm, false, FormStartPosition.CenterParent);
        }

        protected override void CleanupReport() { }

        #endregion
    }
}
