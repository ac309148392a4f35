/*
 * Drives a wizard that walks the user through choosing an Excel source, optionally restoring a
 * saved mapping profile, mapping columns, previewing the asset id change list and finishing, with
 * the data work handed to DataContext. Prev and Next clicks record the navigation direction in a
 * shared field. The page-changing and validating handlers read that field, so the BeforeX hooks
 * and page validation run only on forward moves. Each Next click calls the OnXPageNext hook for
 * the page being left. InitProfileControllers reads DataContext, so DataContext must be assigned
 * before it is called.
 */
using System;
using DevExpress.XtraEditors;
using Cysalix.DataExchange.Core;
using Cysalix.Controls.DataExchange;
using Cysalix.Controls.DataExchange.Profile.LoadResults;
using Cysalix.Controls.DataExchange.Profile.Save;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.Controls.Utilities;
using System.Windows.Forms;
using MyData.Core.BulkAssetIDChange.SelectSource;
using MyData.Core.BulkAssetIDChange.ViewData;
using DevExpress.XtraWizard;

namespace MyData.Core.BulkAssetIDChange
{
    public partial class BulkAssetIdChangeWizardForm : XtraForm
    {
        /// <summary>
        /// Records the last Prev or Next click. Until the first click it holds the enum's default
        /// value, and the handlers below only test it against Backward.
        /// </summary>
        DevExpress.XtraWizard.Direction _navigationDirection;

        public BulkAssetIdChangeWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts with no profile in use and hands SaveProfile to the mapping control as its save
        /// callback.
        /// </summary>
        public void InitProfileControllers()
        {
            this.loadProfileUserControl.UseProfile = false;
            this.loadProfileUserControl.InitialDirectory = DataContext.GetBulkDeleteProfilesPath();
            this.loadProfileUserControl.AllowUIChangeProfilePath = DataContext.AllowUiChangeProfilePath();
            this.ColumnMappingUserControl.SaveProfile = this.SaveProfile;
        }

        public BulkAssetIdChangeWizardContext DataContext { get; set; }

        private void wizardControl1_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            _navigationDirection = DevExpress.XtraWizard.Direction.Backward;
        }

        private void wizardControl1_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            _navigationDirection = DevExpress.XtraWizard.Direction.Forward;

            // These are separate ifs, but e.Page matches at most one page on any click.
            if (e.Page == selectExcelPage)
            {
                DataContext.OnSelectSourcePageNext();
            }

            if (e.Page == loadProfileUserPage)
            {
                // The context's return value becomes Handled, and true stops the wizard's default
                // move to the next page. The mappings are then reloaded so the mapping control
                // reflects whatever the selected profile loaded or reset.
                e.Handled = DataContext.OnLoadProfileUserPageNext(loadProfileUserControl.SelectedProfile);
                ColumnMappingUserControl.ReloadMappings();
            }

            if (e.Page == columnMappingPage)
            {
                DataContext.OnColumnMappingPageNext();
            }

            if (e.Page == previewDataPage)
            {
                DataContext.OnPreviewDataPageNext();
            }
        }

        /// <summary>
        /// Shows a modal dialog seeded with the current mapping details and profile folder. The
        /// using block disposes the form once the dialog closes.
        /// </summary>
        public void SaveProfile()
        {
            using (SaveProfileForm saveProfileForm = new SaveProfileForm())
            {
                saveProfileForm.MappingDetails = DataContext.TransformationDetails.MappingDetails;
                saveProfileForm.FolderPath = DataContext.GetBulkDeleteProfilesPath();
                saveProfileForm.AllowChangeUIChangeProfilePath = DataContext.AllowUiChangeProfilePath();
                saveProfileForm.ShowDialog(this);
            }
        }

        public void LoadProfile(Profile selectedProfile)
        {
            // A null profile means none was chosen, so the context resets its profile state
            // instead of loading one.
            if (selectedProfile == null)
            {
                DataContext.ResetProfile();
                return;
            }

            MappingDetails.LoadResults loadResults = DataContext.TransformationDetails.MappingDetails.LoadFromProfile(selectedProfile);
            // When the profile names tables or columns that are not found, a results window is
            // shown centred over the form that holds the profile control.
            if ((loadResults.HasMissingTables || loadResults.HasMissingColumns))
            {
                LoadResultsForm loadResultsForm = new LoadResultsForm(loadResults);
                UIHelper.ShowForm(loadResultsForm, loadProfileUserControl.FindForm(), false, FormStartPosition.CenterParent);
            }
        }

        /// <summary>
        /// Returns true when the user answers No, so true means the user declined to lose the
        /// previous mappings.
        /// </summary>
        public bool ProfileResetConfirmationDialog()
        {
            if (DevExpress.XtraEditors.XtraMessageBox.Show(this.loadProfileUserControl, "Changing the profile will cause all the previous mappings to be lost. Do you want to continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // A backward move skips every BeforeX hook, so no data is prepared again when the user
            // returns to an earlier page.
            if (_navigationDirection == DevExpress.XtraWizard.Direction.Backward) return;

            if (e.Page == selectExcelPage)
            {
                DataContext.BeforeSelectSourcePage();
            }

            if (e.Page == columnMappingPage)
            {
                DataContext.BeforeColumnMappingPage();
            }

            if (e.Page == previewDataPage)
            {
                DataContext.BeforePreviewDataPage();
            }

            // BeforeFinish runs as the wizard moves onto the completion page.
            if (e.Page == completionWizardPage)
            {
                DataContext.BeforeFinish();
            }
        }

        private void selectExcelPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (_navigationDirection == DevExpress.XtraWizard.Direction.Backward) return;

            // Validation gates only forward moves. The error text is set every time but only
            // matters when Valid is false.
            e.Valid = DataContext.ValidateSelectSourcePage();
            e.ErrorText = "Please fix the errors before proceeding.";
        }

        private void columnMappingPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (_navigationDirection == DevExpress.XtraWizard.Direction.Backward) return;

            e.Valid = DataContext.ValidateColumnMappingPage();
            e.ErrorText = "Please fix the errors before proceeding.";
        }

        private void previewDataPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (_navigationDirection == DevExpress.XtraWizard.Direction.Backward) return;

            e.Valid = DataContext.ValidatePreviewDataPage();
            e.ErrorText = "Please fix the errors before proceeding.";

            // After a failed preview validation, focus moves to the offending entry in the preview
            // control so the user can correct it.
            if (!e.Valid) viewDataUserControl1.FocusError();
        }

        /// <summary>
        /// Exposes the embedded controls and their contexts to other code in the assembly.
        /// </summary>
        internal SelectSourceDataContext SelectSourceDataContext
        {
            get { return selectSourceUserControl1.DataContext; }
        }

        internal DefineColumnMappingUserControl DefineColumnMappingUserControl
        {
            get { return ColumnMappingUserControl; }
        }

        internal ViewDataDataContext ViewDataDataContext
        {
            get { return viewDataUserControl1.DataContext; }
        }

        internal void SetMappingDetails(MappingDetails details)
        {
            ColumnMappingUserControl.MappingDetails = details;
        }

        internal void ReportBulkFailed(string reason)
        {
            // Index 1 is the newline. A reason of "File locked" gives the intro line, a blank
            // line, then "File locked" on its own line.
            string finishText = string.Format("Bulk asset id change failed for the following reason: {1}{1}{0}",
                                              reason, Environment.NewLine);

            // Replaces the completion page's title and finish text with the failure message.
            completionWizardPage.Text = "Bulk asset id change failed";
            completionWizardPage.FinishText = finishText;
        }
    }
}
