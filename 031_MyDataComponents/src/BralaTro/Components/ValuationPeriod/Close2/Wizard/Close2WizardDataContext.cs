/*
 * Runs the wizard that finalises revaluation adjustments: an indexation page whose Next stores an
 * IndexationDataSet on this context, followed by a completion page. On finish, one bulk archive
 * job per asset category plus one indexation archive job run together in a modal multi-progress
 * dialog. The current financial year is closed only when Success is true after that dialog
 * returns. The progress completion handler is where this class sets Success, and on failure it
 * rewrites the completion page to show the error message.
 */
using System;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Controls.Wizard;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod.Close2.Indexation;
using MyData.Components.ValuationPeriod.Data;
using System.Linq;
using System.Data.Common;

namespace MyData.Components.ValuationPeriod.Close2.Wizard
{
    public class Close2WizardDataContext : WizardDataContext
    {
        private readonly IDatabaseService _databaseService;
        private readonly IAssetRegisterService _assetRegisterService;
        /// <summary>
        /// Time captured when finishing begins and later passed to CloseCurrentFinancialYear, so it
        /// marks the start of the whole archive run rather than its end.
        /// </summary>
        private DateTime _close2Start;

        /// <summary>
        /// Starts false, so the financial year stays open unless the progress run reports a
        /// successful result.
        /// </summary>
        public bool Success { get; set; }

        #region Indexation Datacontext
        public IndexationDataSet IndexationDataSet { get; set; }

        #endregion

        #region Progress Bar
        static readonly ILog logger = LogManager.GetLogger(typeof(Close2WizardDataContext));
        #endregion

        public Close2WizardDataContext(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            Success = false;
            ShowInTaskBar = false;
            _databaseService = databaseService;
            this.Title = "Finalising Revaluation Adjustments Phase";

            _assetRegisterService = assetRegisterService;
            createPages(assetRegisterService);
        }

        private void createPages(IAssetRegisterService assetRegisterService)
        {
            var indexationPresenter = new IndexationControlPresenter(assetRegisterService, this, _databaseService)
            {
                WizardPage =
                {
                    Title = "Indexation",
                    Description = "Assign indexation values to each component"
                }
            };

            var totalPage = new CompletePagePresenter(new IndexationCompletePageUserControl()
            {
                Summary = "Revaluation Adjustments Phase Stage is Completed",
            }, this)
            {
                WizardPage =
                {
                    Title = "Finalising Revaluation Adjustments Phase is Completed",
                    Description = ""
                }
            };

            wizardPages.Add(indexationPresenter);

            // The completion page must stay last, because the failure handler finds it with
            // LastOrDefault to show the error.
            wizardPages.Add(totalPage);
        }

        /// <summary>
        /// Requires the indexation page's Next to have filled IndexationDataSet; without it this
        /// throws before any archiving starts.
        /// </summary>
        protected override void BeforeFinish()
        {
            // Create the Archives for each assetcategory
            if (IndexationDataSet == null)
                throw new Exception("Invalid Indexation data set");

            _close2Start = DateTime.Now;
            var totalRecords = IndexationDataSet.Tables[0].Rows.Count;
            CreatePostRevalArchives(totalRecords);
            base.BeforeFinish();
        }

        private void CreatePostRevalArchives(int count)
        {
            var itemList = new System.Collections.Generic.List<IProgressActionItem>();

            // get asset disposal manager
            var assetDisposalManager = new AssetDisposalManager(_databaseService);

            // The timestamp, valuation period and year are read once here, so every category is
            // archived under the same values.
            var timeStamp = FinancialYearHelper.Instance.GetPostRevalAdjTimeStamp(FinancialYearHelper.Instance.CurrentFinancialYear);
            var valuationPeriod = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate);
            
            int newFy = FinancialYearHelper.Instance.CurrentFinancialYear;
            
            // One open connection is shared by every bulk archive item and by the final year close
            // below.
            using (var conn = _databaseService.CreateConnection())
            {
                conn.Open();

                var allAssetCategories = _assetRegisterService.GetAllAssetCategories();

                // get all asset categories
                foreach (var assetCategory in allAssetCategories)
                {
                    var helper = new ArchiveHelper(assetCategory, _databaseService);
                    var item = new Close2BulkArchiveProcessItem(helper, assetDisposalManager, IndexationDataSet, _databaseService,newFy, timeStamp, conn);
                    itemList.Add(item);
                }

                // Added after all the category items, receiving the full category list, as one
                // extra progress item.
                var indexationItem = new Close2IndexationArchiveProcessItem(_databaseService, allAssetCategories.ToArray(), IndexationDataSet, newFy);
                itemList.Add(indexationItem);

                _progressPresenter = new MultipleProgressBarPresenter(itemList.ToArray());
                // Subscribed before Execute so that the run's outcome updates Success before it is
                // checked after the dialog.
                _progressPresenter.ProgressCompleted += ProgressPresenterOnProgressCompleted;

                using (var syncDialog = new Cysalix.Controls.ProgressControl.Multiple.Views.SyncMultipleDialog(_progressPresenter,
                    "Post Revaluation Bulk Archive", "Asset Category"))
                {
                    // setup token
                    
                    using (ValuationPeriodManager.Instance.CreateTokenWithData(valuationPeriod, allAssetCategories))
                    {
                        _progressPresenter.Execute(); // executing next stage
                        syncDialog.ShowDialog();
                    }
                }

                // Reached after the dialog closes; if the run reported failure, Success is false
                // and the year is left open.
                if (Success)
                    FinancialYearHelper.Instance.CloseCurrentFinancialYear(_close2Start, conn);
            }
        }

        private MultipleProgressBarPresenter _progressPresenter;

        void ProgressPresenterOnProgressCompleted(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A false Result marks failure: Success is cleared, and the completion page title and
            // summary are replaced with the failure text and Message.
            if (!_progressPresenter.ProgressItemResult.Result)
            {
                var error = _progressPresenter.ProgressItemResult.Message;
                Success = false;
                var completePagePresenter = wizardPages.LastOrDefault() as CompletePagePresenter;
                completePagePresenter.WizardPage.Title = "Finalising Revaluation Adjustments Phase is Failed";
                (completePagePresenter.WizardPage.MainControl as IndexationCompletePageUserControl).Summary = "Failed due to " + error;
                return;
            }

            Success = true;
        }
    }
}
