/*
 * Runs the two-step close of a financial year from the main window and keeps the status bar and
 * search windows in line with it. The first step confirms with the user, builds one bulk archive
 * item per asset category and runs them all under a multiple-progress dialog. On success it moves
 * the year into the revaluation stage and restarts the application. The second step runs a
 * background check for assets without valid close 1 data, then runs the close 2 wizard and
 * restarts again on success. Form fields such as ValidationFlag, backgroundThreadException,
 * close1Start and missingClose1Categories carry results between these methods, so each reader runs
 * only after the step that fills its field. The rest registers shared services, places asset
 * record views as MDI children, rebuilds status bar text and permission tooltips, and opens the
 * advanced search form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Cysalix.Controls;
using Cysalix.Controls.ProgressControl;
using ProgressForm = Cysalix.Controls.ProgressControl.ProgressForm;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Controls.ProgressControl.Multiple.Views;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.Wizard;
using Cysalix.Data.ComboBox.Data;
using Cysalix.Data.Database;
using Cysalix.Licence;
using Cysalix.Licence.UI;
using log4net;
using Unity;
using MyData.Components;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Components.Contact;
using MyData.Components.GIS;
using MyData.Components.Scaling.Data;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.Components.TreeView;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Close2.Wizard;
using MyData.Components.ValuationPeriod.Data;
using MyData.Components.Weighting;
using MyData.Controls;
using MyData.Data;
using MyData.FleetAndPlantManagement;
using MyData.Licence;
using MyData.Resource;
using MyData.SustainabilityModule;
using MyData.Util;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraWizard;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using WeifenLuo.WinFormsUI.Docking;
using Cysalix.Common.Util;

namespace MyData
{
    public partial class MainWindow : DevExpress.XtraEditors.XtraForm
    {

        #region Close Financial Year - Start of Year & End of Year

        /// <summary>
        /// Entry point for the first close step. It passes a chain of guards and confirmations in
        /// order: pending edits, category access, phase state, an early-close warning, a
        /// permanent-action question and a backup prompt. Only then does it archive every category
        /// and report the result through onComplete.
        /// </summary>
        public void StartRevaluationAdjustmentPhase()
        {
            // Stops here when the user cancels the save-changes prompt, so the archive never runs
            // against unsaved edits.
            if (!this.IsNotCancelledConfirmSaveChanges())
                return;

            IMessageService _messageService = unityContainer.Resolve<IMessageService>();

            // Closing needs rights on every category. CanUserCloseYear compares licensed
            // categories with loaded categories, and any mismatch ends the action with an
            // access-denied message.
            if (!CanUserCloseYear())
            {
                _messageService.ShowMessage(this, "Access Denied", "You must have access to all the categories in order to close the Financial Year", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return;
            }

            // Starting the phase twice is treated as a program error and thrown, not shown as a
            // message. The menu switch in RefreshStatusBarDetails normally hides this command once
            // the phase is active.
            if (FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase)
            {
                throw new Exception("MyData is already in revaluation phase.");
            }
            int fyNumber = FinancialYearHelper.Instance.CurrentFinancialYear;

            DateTime endDate = FinancialYearHelper.Instance.CurrentEndDate;
            DateTime dtCurrentDate = DateTime.Now;


            // The early-closure question appears only while the year end still lies ahead of the
            // current time. Once the end date has passed, the flow goes straight to the
            // permanent-close question.
            if (endDate > dtCurrentDate)
            {
                string message = string.Format(
                     "Are you sure you want to do early financial closure for '{0}' financial year on {1}?",
                     fyNumber, DateTime.Now.ToShortDateString());

                DialogResult result =
                    _messageService.ShowMessage(this, "Warning!", message,
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                                                MessageBoxDefaultButton.Button1);

                if (result == DialogResult.No)
                {
                    return;
                }
            }

            string text = string.Format(
                "Are you sure you want to close the '{0}' financial year?\n\nTHIS ACTION WILL BE PERMANENT",
                fyNumber);
            // The default button is Button2 (No), so pressing Enter does not confirm a permanent
            // close.
            DialogResult dialogResult =
                _messageService.ShowMessage(this, "Close Financial Year", text,
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                            MessageBoxDefaultButton.Button2);

            string message2;
            DialogResult dialogResult2;

            // Anything other than Yes, and then anything other than OK on the backup prompt,
            // leaves the method without changing state.
            if (dialogResult == DialogResult.Yes)
            {
                message2 = string.Format("Please create a back up of the database before continuing.\n\nOnce the back up has been created, click 'OK' to continue", new object[0]);
                dialogResult2 = _messageService.ShowMessage(this, "Close Financial Year", message2, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                
                if (dialogResult2 == DialogResult.OK)
                {
                    // The main window is disabled while the archive runs. It is re-enabled
                    // whatever the outcome, even if the archive setup throws.
                    Win32API.EnableWindow(Handle, false);


                    //Do start of year 
                    backgroundThreadException = null;
                    // Records when this close began. ProgressPresenterOnProgressCompleted later
                    // passes this value to EnterRevalStage, so it must be set before the archive
                    // starts.
                    close1Start = dtCurrentDate;

                    try
                    {
                        // Blocks until the bulk archive dialog closes. During that run the
                        // completion handler sets ValidationFlag and backgroundThreadException,
                        // which onComplete reads next.
                        createPreRevalArchives();
                    }
                    finally
                    {
                        Win32API.EnableWindow(Handle, true);
                    }

                    // Called outside the finally, so it is skipped when createPreRevalArchives
                    // throws. The exception then propagates with the window already re-enabled.
                    onComplete();
                }
            }
        }

        /// <summary>
        /// Reports the outcome of the first close step using ValidationFlag and
        /// backgroundThreadException. There are three paths: success with restart, an error
        /// message, or the missing opening balance dialog when validation failed without an error.
        /// </summary>
        private void onComplete()
        {
            //make sure that activated
            Win32API.EnableWindow(Handle, true);

            // refresh

            RefreshStatusBarDetails();
            BringToFront();

            IMessageService _messageService = unityContainer.Resolve<IMessageService>();

            // ValidationFlag is true only when every archive item succeeded. An exception can
            // still be present in that branch, and it is then shown in place of the success
            // message.
            if (ValidationFlag)
            {
                if (backgroundThreadException == null)
                {
                    string text = string.Format(
                        "The pre-revaluation adjustment financial balances for '{0}' financial year has been successfully created.{1}{1}Please restart all other running instances of {2}. This instance of {2} will now restart.",
                        FinancialYearHelper.Instance.CurrentFinancialYear, Environment.NewLine,
                        this._applicationResourceDescriptor.ApplicationName);

                    string text2 = "Successfully created pre-revaluation adjustment financial balances";

                    _messageService.ShowMessage(this, text2, text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                                MessageBoxDefaultButton.Button1);

                    // dispose of all components

                    Dispose(true);
                    // The form is disposed first and the process then restarts, so the new
                    // instance loads the year in its revaluation stage.
                    Application.Restart();

                }
                else
                {
                    // Error Reporting

                    ShowBackGroundThreadException(_messageService, backgroundThreadException);

                }
            }
            else
            {
                // Error Reporting

                if (backgroundThreadException != null)
                {
                    ShowBackGroundThreadException(_messageService, backgroundThreadException);
                }
                else
                {
                    // Validation failed without an exception message, so the categories gathered
                    // in missingAssetCategorys by the archive items are shown for the user to
                    // enter missing values.
                    var _dbservice = unityContainer.Resolve<IDatabaseService>();

                    //Run window for missing variable input
                    using (MissingOpeningBalance missing = new MissingOpeningBalance(missingAssetCategorys, _dbservice))
                    {
                        missing.StartPosition = FormStartPosition.CenterParent;
                        missing.ShowDialog(this);
                    }

                }
            }



        }

        /// <summary>
        /// Shows error message window
        /// </summary>
        /// <param name="messageService"></param>
        /// <param name="backgroundThreadException"></param>
        private void ShowBackGroundThreadException(IMessageService messageService, Exception backgroundThreadException)
        {
            // The exception's Message becomes the dialog body. For archive failures it holds the
            // text from the presenter's ProgressItemResult.
            messageService.ShowMessage(this, "Failed to create pre-revaluation adjustment financial balances", backgroundThreadException.Message,
                                       MessageBoxButtons.OK, MessageBoxIcon.Error,
                                       MessageBoxDefaultButton.Button1);
        }
        /// <summary>
        /// Resolved from the container on each access, so callers get whatever instance the
        /// container's registration yields each time.
        /// </summary>
        private IAssetRegisterService assetRegisterService
        {
            get { return unityContainer.Resolve<IAssetRegisterService>(); }
        }

        /// <summary>
        /// Builds one Close1BulkArchiveProcessItem per asset category and runs them all through a
        /// MultipleProgressBarPresenter. The modal SyncMultipleDialog shows progress until it
        /// closes.
        /// </summary>
        private void createPreRevalArchives()
        {
            IDatabaseService _dbservice = unityContainer.Resolve<IDatabaseService>();
            // A new list for each run. The same instance goes to every archive item and later to
            // the MissingOpeningBalance dialog, so categories from all items gather in one place.
            missingAssetCategorys = new List<IAssetCategoryMetadata>();


            List<IProgressActionItem> _items = new List<IProgressActionItem>();

            //start of year
            AssetDisposalManager _assetDisposalManager = new AssetDisposalManager(_dbservice);


            
            // One timestamp for the current year is shared by every category item, so all the
            // pre-revaluation archives carry the same stamp.
            DateTime timestamp = FinancialYearHelper.Instance.GetPreRevalAdjTimeStamp(FinancialYearHelper.Instance.CurrentFinancialYear);

            // The valuation period that contains the current year's start date. Its start date
            // gives the financial year end handed to each item, and it also keys the token below.
            ValuationPeriodDataSet.ValuationPeriodsRow nextvp = ValuationPeriodManager.Instance.GetValuationPeriod(FinancialYearHelper.Instance.CurrentStartDate);

            IEnumerable<IAssetCategoryMetadata> categories = assetRegisterService.GetAllAssetCategories();



            DateTime newFinancialEndDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(nextvp.startDate);
            foreach (IAssetCategoryMetadata _category in categories)
            {
                ArchiveHelper _context = new ArchiveHelper(_category, _dbservice);

                // Each item gets its own ArchiveHelper for its category but shares the disposal
                // manager, database service, missing list, timestamp and end date with the others.
                Close1BulkArchiveProcessItem item = new Close1BulkArchiveProcessItem(
                    _context, _assetDisposalManager, missingAssetCategorys, timestamp, newFinancialEndDate, _dbservice);

                _items.Add(item);


            }

            _progressPresenter = new MultipleProgressBarPresenter(_items.ToArray());
            // Subscribed before Execute so the completion result is captured into ValidationFlag
            // and backgroundThreadException.
            _progressPresenter.ProgressCompleted += ProgressPresenterOnProgressCompleted;

            using (SyncMultipleDialog form = new SyncMultipleDialog(_progressPresenter, "Revaluation Bulk Archive",
                                                                    "Asset Category"))
            {
                // The token is built from the valuation period and all categories, and it lives
                // for the whole run and dialog. It is disposed only after the dialog returns.
                using (ValuationPeriodManager.Instance.CreateTokenWithData(nextvp, categories))
                {
                    // Execute starts before ShowDialog, so the dialog opens on work already in
                    // progress and displays its progress.
                    _progressPresenter.Execute();

                    form.ShowDialog(this);
                }
            }


        }



        /// <summary>
        /// Event raised when Mass Archive has completed executing.
        /// </summary>
        private void ProgressPresenterOnProgressCompleted(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Reads the presenter's combined result. On success it sets the flag and moves the
            // financial year into the revaluation stage, using the start time recorded before the
            // archive ran.
            if (_progressPresenter.ProgressItemResult.Result)
            {
                ValidationFlag = true;

                // Financial Year Helper
                MyData.Components.ValuationPeriod.FinancialYearHelper.Instance.EnterRevalStage(close1Start);
            }
            else
            {
                ValidationFlag = false;
                // The failure message is wrapped in a plain Exception so onComplete can show it
                // through ShowBackGroundThreadException.
                backgroundThreadException = new Exception(_progressPresenter.ProgressItemResult.Message);
            }

        }

        private bool CanUserCloseYear()
        {
            var parser = unityContainer.Resolve<AssetIndexXmlLicenseParser>();

            // True only when the licence parser's asset dictionary has as many entries as
            // assetCategories. For example, 6 licensed against 6 loaded passes, and 5 against 6 is
            // denied.
            return parser.GenerateAssetDictionary().Count() == assetCategories.Count();
        }

        /// <summary>
        /// Entry point for the second close step. It needs the revaluation phase to be active, a
        /// backup confirmation, and no asset missing close 1 data before it runs the close 2
        /// wizard.
        /// </summary>
        public void FinaliseRevaluationPhase()
        {
            if (!this.IsNotCancelledConfirmSaveChanges())
                return;

            IMessageService _messageService = unityContainer.Resolve<IMessageService>();

            if (!CanUserCloseYear())
            {
                _messageService.ShowMessage(this, "Access Denied", "You must have access to all the categories in order to close the Financial Year", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                return;
            }

            // The reverse guard of StartRevaluationAdjustmentPhase: finalising outside the
            // revaluation phase is thrown as a program error.
            if (!FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase)
            {
                throw new Exception("Can only finalise revaluation phase when current financial year is in revaluation phase.");
            }

            string mesage =
                string.Format("Please create a back up of the database before continuing.\n\nOnce the back up has been created, click 'OK' to continue", new object[0]);

            DialogResult dlgResult = _messageService.ShowMessage(this, "Close Financial Year", mesage,
                                                                 MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                                                                 MessageBoxDefaultButton.Button2);

            if (dlgResult == DialogResult.OK)
            {
                // Blocks behind a modal progress form while a background worker scans every
                // category, then returns the identifiers it collected.
                string[] missingClose1Categories = MissingClose1Categories();

                // A null result means the worker ended without assigning the array, for example
                // because DoWork threw. That case stops the close with an error.
                if (missingClose1Categories == null)
                {
                    _messageService.ShowMessage(this, "Error", "Unable to check close 1 data in the asset categories",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Error,
                                                                 MessageBoxDefaultButton.Button1);

                    return;
                }

                // Any entry blocks the close. The array can list the same identifier many times,
                // once per failing asset component, but only whether it is empty matters here.
                if (missingClose1Categories.Count() > 0)
                {
                    _messageService.ShowMessage(this, "Error", "Missing close 1 data in some asset categories",
                                                                 MessageBoxButtons.OK, MessageBoxIcon.Error,
                                                                 MessageBoxDefaultButton.Button1);

                    return;
                }

                IAssetRegisterService _assetService = unityContainer.Resolve<IAssetRegisterService>();
                IDatabaseService _dbservice = unityContainer.Resolve<IDatabaseService>();
                // The wizard context receives the asset and database services, and Run shows the
                // wizard owned by this window. Success stays false unless the wizard finished.
                Close2WizardDataContext context = new Close2WizardDataContext(_assetService, _dbservice);
                context.Run(this);

                if (context.Success == true)
                {

                    // The year shown is one less than the helper's current year at this point. For
                    // example, a current year of 12 is reported as 11.
                    string text = string.Format(
                        "The Post-Revaluation adjustment phase for '{0}' financial year has been successfully Completed.{1}{1}Please restart all other running instances of myData. This instance of MyData will now restart.",
                        FinancialYearHelper.Instance.CurrentFinancialYear - 1, Environment.NewLine);

                    string text2 = "Successfully created Post-Revaluation adjustment phase";

                    _messageService.ShowMessage(this, text2, text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                                                MessageBoxDefaultButton.Button1);

                    // dispose of all components

                    Dispose(true);
                    Application.Restart();

                }

            }
        }
        #endregion

        #region Missing Close 1 Categories


        /// <summary>
        /// Runs on the UI thread and copies the worker's report into the progress form. The value
        /// passed as a percentage is really the row count done, paired with the row total.
        /// </summary>
        private void missingClose1CategoriesBGWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var info = (ProgressInfo)e.UserState;
            missingClose1ProgressForm.Status = info.Status;
            // For example, row 37 of 120 in one category sets Progress to 37 and TotalTask to 120,
            // with Status set to that category's display name.
            missingClose1ProgressForm.Progress = e.ProgressPercentage;
            missingClose1ProgressForm.TotalTask = info.Total;
        }

        /// <summary>
        /// Runs on the worker thread. It lists categories in which a visible asset has a valuation
        /// date on some valuation output but no valid close 1 data for the current valuation
        /// period, and was not acquired after close 1.
        /// </summary>
        private void missingClose1CategoriesBGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> missingCategories = new List<string>();

            IDatabaseService _dbService = unityContainer.Resolve<IDatabaseService>();
            using (var disposeManager = new AssetDisposalManager(_dbService))
            {
                ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod =
                    ValuationPeriodManager.Instance.GetValuationPeriod(
                        FinancialYearHelper.Instance.CurrentStartDate);

                // The disposal manager is loaded with a single category at a time and cleared
                // after that category, so its cache holds one category's data.
                foreach (IAssetCategoryMetadata cat in assetCategories)
                {
                    disposeManager.LoadData(new string[] { cat.Identifier });

                    AssetDatabaseRepository _repository = new AssetDatabaseRepository(cat, _dbService);

                    // Only rows whose invisible column is 0 are checked, so hidden assets never
                    // block the close.
                    WherePackage wherepackage = new WherePackage(QueryGenerateHelper.WhereIn("invisible", new int[] { 0 }, true));
                    int done = 0;

                    using (DataTable assets = _repository.GetRows(wherepackage))
                    {
                        var total = assets.Rows.Count;

                        foreach (DataRow asset in assets.Rows)
                        {
                            done++;
                            Thread.Sleep(1);
                            // Reports after each row, giving the form a per-category count. The
                            // count and total restart with each category.
                            fireUpdate(done, total, cat.UIMetadata.DisplayName, sender as BackgroundWorker);

                            int assetID = AssetDataRowHelper.GetUniqueID(asset);

                            foreach (
                                ValuationComponentDescriptor component in cat.ValuationOutputs)
                            {
                                // Components with no valuation date (null or DBNull) are skipped,
                                // since there is nothing to have been valued at close 1.
                                bool validdata = asset[component.ValuationDate] != null &&
                                                 asset[component.ValuationDate] != DBNull.Value;

                                if (validdata)
                                {
                                    var data = ValuationPeriodManager.Instance.GetValuationPeriodData(valuationPeriod, cat.Identifier, assetID, component.ComponentName);

                                    // A missing period record and one that fails IsValidClose1
                                    // count alike as missing close 1 data.
                                    if (data == null ||
                                        !data.IsValidClose1())
                                    {
                                        // An asset acquired after close 1 is expected to lack
                                        // close 1 values, so it is excluded. The check uses the
                                        // row, its category, the component, the current year, the
                                        // period data and the loaded disposal data.
                                        bool assetIsAcquiredAfterClose1 = AssetDataRowHelper.IsAcquiredAfterClose1(asset, cat, component, FinancialYearHelper.Instance.CurrentFinancialYear, data, disposeManager);

                                        if (assetIsAcquiredAfterClose1 == false)
                                        {
                                            // The identifier is added again for each failing asset
                                            // and component, with no de-duplication.
                                            missingCategories.Add(cat.Identifier);

                                            _log.Debug(string.Format("Missing close 1 values in category {0} , assetID : {1} , component : {2} ", cat.Identifier, AssetDataRowHelper.GetAssetID(asset), component.ComponentName));

                                        }
                                    }

                                }

                            }


                        }
                    }

                    disposeManager.ClearCache();
                }
            }

            // Written only when the loop ends without throwing. If DoWork fails, the field keeps
            // the null set by MissingClose1Categories, and the caller treats that as an error.
            missingClose1Categories = missingCategories.ToArray();

        }

        /// <summary>
        /// Wraps one progress report. The worker passes the done count as its percentage argument,
        /// and the ProgressChanged handler reads the category, total and style from the
        /// ProgressInfo.
        /// </summary>
        private void fireUpdate(int progress, int total, string category, BackgroundWorker worker)
        {
            ProgressInfo info = new ProgressInfo();
            info.Status = category;
            info.Total = total;
            info.Progress = progress;
            info.Style = ProgressForm.ProgressStyle.ShowProgress;
            worker.ReportProgress(progress, info);
        }


        /// <summary>
        /// Runs on the UI thread when the worker ends, whether or not it failed. Closing the form
        /// ends the ShowDialog call in MissingClose1Categories so that method can return.
        /// </summary>
        private void missingClose1CategoriesBGWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Only logged here. The caller sees the failure as a null result, not as this
                // exception.
                _log.Error("Checking close 1 data failed", e.Error);
            }

            missingClose1ProgressForm.Close();
            missingClose1ProgressForm.Dispose();
            // The field is cleared so the next check creates a new form.
            missingClose1ProgressForm = null;
        }


        /// <summary>
        /// Wires a new BackgroundWorker and progress form for each call. It starts the worker, then
        /// blocks in the modal form until the completed handler closes it, and finally reads the
        /// result field the worker wrote.
        /// </summary>
        private string[] MissingClose1Categories()
        {
            // Reset first so a failed run returns null and not the array from an earlier check.
            missingClose1Categories = null;
            missingClose1ProgressForm = new ProgressForm { ShowProgress = ProgressForm.ProgressStyle.ShowProgress };
            missingClose1CategoriesBGWroker = new BackgroundWorker { WorkerReportsProgress = true };
            missingClose1CategoriesBGWroker.ProgressChanged += new ProgressChangedEventHandler(missingClose1CategoriesBGWorker_ProgressChanged);
            missingClose1CategoriesBGWroker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(missingClose1CategoriesBGWorker_Completed);
            missingClose1CategoriesBGWroker.DoWork += new DoWorkEventHandler(missingClose1CategoriesBGWorker_DoWork);
            missingClose1CategoriesBGWroker.RunWorkerAsync();

            // Modal, so the method waits here while the worker runs, and the result field has been
            // written before it is read below.
            missingClose1ProgressForm.ShowDialog(this);
            return missingClose1Categories;
        }

        #endregion

        /// <summary>
        /// Rebuilds the status bar from the current financial year state, configuration path and
        /// user. It then updates the permission labels.
        /// </summary>
        private void RefreshStatusBarDetails()
        {
            string financialYearString;

            // In the revaluation phase, the start-revaluation menu item is hidden, the finalise
            // item is shown, and the year label turns red with the stage text.
            if (FinancialYearHelper.Instance.IsInRevaluationAdjustmentPhase)
            {
                EnabledFinalizeRevaluationToolStripMenuItem();

                activeFinancialYearLabel.ForeColor = Color.Red;
                financialYearString = string.Format("Active Financial Year: {0} ({1})",
                    FinancialYearHelper.Instance.CurrentFinancialYear, STAGE1_IN_PROGRESS);
            }
            else
            {
                financialYearString = string.Format(ACTIVE_FYEAR_STRING,
                    FinancialYearHelper.Instance.CurrentFinancialYear);
            }

            activeFinancialYearLabel.Text = financialYearString;
            // The tooltip shows the current year's start and end dates in short date form.
            activeFinancialYearLabel.ToolTipText =
                string.Format("{0} - {1}", FinancialYearHelper.Instance.CurrentStartDate.ToShortDateString(),
                              FinancialYearHelper.Instance.CurrentEndDate.ToShortDateString());

            // Shows only the configuration file name without its extension. The full path stays in
            // the tooltip.
            toolStripStatusConfigurationLabel.Text = Path.GetFileNameWithoutExtension(preferenceSystem.GlobalConfigPath);
            toolStripStatusConfigurationLabel.ToolTipText = string.Format(GLOBAL_CONFIG_LABEL_STRING, preferenceSystem.GlobalConfigPath);

            string username = accessControlManager.CurrentUser.Username;

            if (!string.IsNullOrEmpty(username))
            {
                // Shown names are cut to at most 10 characters, so "administrator" appears as
                // "administra". The tooltip keeps the full name.
                toolStripStatusLabelUserName.Text = username.Substring(0, username.Length < 10 ? username.Length : 10);
                toolStripStatusLabelUserName.ToolTipText = string.Format("User: {0}", username);

                // The contact lookup runs only when a contact ID is set. When no record is found,
                // the tooltip keeps the username with no name in brackets.
                if(!string.IsNullOrWhiteSpace(accessControlManager.CurrentUser.ContactID))
                {
                var contactRecord = MyDataContactLocator.Instance.FindRecordById(accessControlManager.CurrentUser.ContactID);
                toolStripStatusLabelUserName.ToolTipText = string.Format("User: {0} {1}", username, contactRecord == null ? string.Empty : "(" + contactRecord.FullName + ")");
                }
            }

            RefreshUserPermissionDetails();

        }

        /// <summary>
        /// Shows the two permission labels only while the active MDI child is an AssetRecordView.
        /// Their tooltips list YES or NO for each operation, one line per operation.
        /// </summary>
        private void RefreshUserPermissionDetails()
        {
            var cr = this.ActiveMdiChild as AssetRecordView;

            if (cr != null)
            {
                tsslblUserPermissions.Visible = true;
                tsslblConfigPermissions.Visible = true;

                //Update Tool Tip
                string toolTipText = string.Format("Create New Record: {0}{1}", cr.AssetRecordViewPresenter.CanAdd ? "YES" : "NO", Environment.NewLine);
                // Each step adds one line to the text built so far, for example "Create New
                // Record: YES" then "Update Existing Record: NO", each line ending in a newline.
                toolTipText = string.Format("{0}Update Existing Record: {1}{2}", toolTipText, cr.AssetRecordViewPresenter.CanEdit ? "YES" : "NO", Environment.NewLine);
                toolTipText = string.Format("{0}Delete/Dispose Existing Record: {1}{2}", toolTipText, cr.AssetRecordViewPresenter.CanDelete ? "YES" : "NO", Environment.NewLine);

                toolTipText = string.Format("{0}Data Exchange Import Asset Data: {1}{2}", toolTipText, cr.AssetRecordViewPresenter.CanDoDataExchangeImportOperation ? "YES" : "NO", Environment.NewLine);
                toolTipText = string.Format("{0}Data Exchange Export Asset Data: {1}{2}", toolTipText, cr.AssetRecordViewPresenter.CanDoDataExchangeExportOperation ? "YES" : "NO", Environment.NewLine);

                tsslblUserPermissions.ToolTipText = toolTipText;

                //Update Config User Tool Tip
                string toolTipText2 = string.Format("Create New Record: {0}{1}", cr.AssetRecordViewPresenter.CanPluginsAllowAddNew() ? "YES" : "NO", Environment.NewLine);
                // The second tooltip asks the presenter's plugin checks, not its user permission
                // properties, for the same five operations.
                toolTipText2 = string.Format("{0}Update Existing Record: {1}{2}", toolTipText2, cr.AssetRecordViewPresenter.CanPluginsAllowUpdate() ? "YES" : "NO", Environment.NewLine);
                toolTipText2 = string.Format("{0}Delete/Dispose Existing Record: {1}{2}", toolTipText2, cr.AssetRecordViewPresenter.CanPluginsAllowDelete() ? "YES" : "NO", Environment.NewLine);
                toolTipText2 = string.Format("{0}Data Exchange Import Asset Data: {1}{2}", toolTipText2, cr.AssetRecordViewPresenter.CanPluginsAllowDataExchangeImport() ? "YES" : "NO", Environment.NewLine);
                toolTipText2 = string.Format("{0}Data Exchange Export Asset Data: {1}{2}", toolTipText2, cr.AssetRecordViewPresenter.CanPluginsAllowDataExchangeExport() ? "YES" : "NO", Environment.NewLine);

                tsslblConfigPermissions.ToolTipText = toolTipText2;
            }
            else
            {
                tsslblUserPermissions.Visible = false;
                tsslblConfigPermissions.Visible = false;
            }
        }

        /// <summary>
        /// Swaps the close-year menu items so only the finalise command is visible during the
        /// revaluation phase.
        /// </summary>
        private void EnabledFinalizeRevaluationToolStripMenuItem()
        {
            closeFinancialYearStartRevaluationToolStripMenuItem.Visible = false;
            closeFinancialYearFinaliseRevaluationToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// Reloads the shared managers and registers services in the container. Later code that
        /// resolves IMessageService or IAssetNavigationService relies on this having run first.
        /// </summary>
        private void RegisterGUIControls()
        {
            if (unityContainer != null)
            {
                //Initialise Valuation Patterns
                ValuationPatternManager.Manager.Initialise();

                //Initialise ComboBox Collection Manager
                ComboBoxItemCollectionManager.CollectionManager.Reload();

                //Initialise Scaling Rules
                ScalingRulesManager.Manager.RefreshRules();

                //Initialise Weighting Data
                WeightingManager.Instance.Reload();

                //Register global Message Service
                unityContainer.RegisterInstance(typeof(IMessageService), new MessageService(this, _applicationResourceDescriptor));
                // RegisterInstance keeps this one MessageService in the container, so the toolkit
                // entry, the ambient context and every later Resolve share that instance.
                AppToolKit.GetInstance().RegisterComponent("Message Service", unityContainer.Resolve<IMessageService>());

                AmbientContexts.MessageService = unityContainer.Resolve<IMessageService>();

                //Create navigation service
                IAssetNavigationService navigationService = unityContainer.Resolve<IAssetNavigationService>();
                // Each category switch then raises navigationService_AssetCategorySwitched, which
                // places the record view inside this window.
                navigationService.AssetCategorySwitched += navigationService_AssetCategorySwitched;
                // the summary field control finds it by this key
                AppToolKit.GetInstance().RegisterComponent("MyData.Components.Services.AssetNavigationService", navigationService);

                //Create and Initialise Tree Presenter
                unityContainer.RegisterType<TreePresenter, TreePresenter>();
                unityContainer.RegisterType<AssetCategorySearchFormPresenter, AssetCategorySearchFormPresenter>();

                // Resolving the presenter lets the container build it with its dependencies now
                // that the registrations above are in place.
                var tp = unityContainer.Resolve<TreePresenter>();
            }
        }


        /// <summary>
        /// Event handler for newly loaded asset register form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navigationService_AssetCategorySwitched(object sender, CategorySwitchedEventArgs e)
        {
            // Makes the record view an MDI child of this window, then shows it. Because it starts
            // minimised, the view becomes visible before its client size is set and only then
            // fills the MDI area when maximised.
            AssetRecordView record = e.AssetRecordView;
            record.MdiParent = this;
            record.WindowState = FormWindowState.Minimized;
            record.Show();
            record.ClientSize = MDUtilities.MdiChildClientSize;
            record.WindowState = FormWindowState.Maximized;

        }

        /// <summary>
        /// Stv Tree view event handler
        /// </summary>
        private void stvSearchableTreeView_AdvancedSearchTypeSelected()
        {
            OpenAssetAdvancedSearchForm();
        }

        /// <summary>
        /// Advanced Search toolstrip button click event handler.
        /// </summary>
        private void advancedAssetSearchToolStrip_Click(object sender, EventArgs e)
        {
            OpenAssetAdvancedSearchForm();
        }

        /// <summary>
        /// Builds the advanced search form through its presenter, starting on the category that
        /// navigation reports as current. Both form handlers are attached before the form is shown.
        /// </summary>
        private void OpenAssetAdvancedSearchForm()
        {
            IAssetNavigationService findAssetNavigationService = unityContainer.Resolve<IAssetNavigationService>();

            IAssetNavigationService navigationService = unityContainer.Resolve<IAssetNavigationService>();
            IAssetSearchService metadataService = unityContainer.Resolve<IAssetSearchService>();
            IGisProductLocator _gisService = unityContainer.Resolve<IGisProductLocator>();
            // The same tree view is handed to the presenter, so the search form can work with the
            // main window's searchable tree.
            SearchBaseForm form = new AdvancedSearchFormPresenter(assetRegisterService, _gisService, metadataService, navigationService, stvSearchableTreeView).CreateSearchForm(findAssetNavigationService.CurrentAssetCategoryName, false, false);
            form.SearchProfilesUpdated += searchForm_SearchProfilesUpdated;
            // The Closed handler detaches the SearchProfilesUpdated handler once the form closes.
            form.Closed += searchForm_Closed;
            UIHelper.ShowForm(form, this, false, FormStartPosition.CenterParent);
        }

        /// <summary>
        /// Detaches only the profiles handler. The sender must be a SearchBaseForm, and any other
        /// sender is ignored.
        /// </summary>
        private void searchForm_Closed(object sender, EventArgs e)
        {
            SearchBaseForm _form = sender as SearchBaseForm;
            if (_form != null)
            {
                _form.SearchProfilesUpdated -= searchForm_SearchProfilesUpdated;
            }

        }

    }


}
