/*
 * Runs a DevExpress wizard for bulk disposal: pick a source worksheet, optionally load a saved
 * mapping profile, map columns, preview and correct the records, then finish. The form only routes
 * wizard events and shows dialogs; the validation and preparation work is done by the
 * BulkDeleteWizardContext held in dataContext. The private navigationDirection field is set by the
 * Next and Prev click handlers and read by the page-changing and validating handlers, so moving
 * backward skips both validation and preparation. dataContext must be assigned and
 * InitProfileControllers called before the wizard is used, since the handlers dereference it
 * without a null check.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.Profile.LoadResults;
using Cysalix.Controls.DataExchange.Profile.Save;
using Cysalix.Controls.Utilities;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using MyData.Core.BulkDelete.SelectSource;
using MyData.Core.BulkDelete.ViewData;
using Direction = DevExpress.XtraWizard.Direction;

namespace MyData.Core.BulkDelete
{
    /// <summary>
    /// This class represents the wizard form for the bulk delete
    /// </summary>
    public class BulkDeleteWizardForm : XtraForm
    {
        public BulkDeleteWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies the profile folder and the path-editing permission from dataContext into the
        /// profile picker, so dataContext must already be set. It also replaces the null
        /// SaveProfile callback assigned in InitializeComponent with this form's SaveProfile
        /// method.
        /// </summary>
        public void InitProfileControllers()
        {
            loadProfileUserControl.UseProfile = false;
            loadProfileUserControl.InitialDirectory = dataContext.GetBulkDeleteProfilesPath();
            loadProfileUserControl.AllowUIChangeProfilePath = dataContext.AllowUIChangeBulkDeleteProfilePath();
            ColumnMappingUserControl.SaveProfile = SaveProfile;
        }

        /// <summary>
        /// Receives every page's validation and preparation call; it stays null until a caller
        /// assigns it.
        /// </summary>
        public BulkDeleteWizardContext dataContext { get; set; }

        // *********************************************************************
        ///
        /// <summary>
        /// instance variable to indicate which direction was the user
        /// is going when the wizard changing its page.
        /// </summary>
        /// 
        // ***********************************************************************/
        private Direction navigationDirection;

        // *********************************************************************
        ///
        /// <summary>
        /// This event handler will record the user's navigation predictions on the
        /// wizard.
        /// </summary>
        /// 
        // ***********************************************************************/
        void wizardControl1_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            navigationDirection = Direction.Backward;
        }

        // *********************************************************************
        ///
        /// <summary>
        /// This event handler will record the user's navigation predictions on the
        /// wizard.
        /// </summary>
        /// 
        // ***********************************************************************/
        private void wizardControl1_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            navigationDirection = Direction.Forward;

            // e.Page can equal only one page, so at most one of these separate if blocks runs per
            // click.
            if (e.Page == selectExcelPage)
            {
                dataContext.OnSelectSourcePageNext();
            }

            if (e.Page == loadProfileUserPage)
            {
                // Setting Handled to true stops the wizard from advancing, so the context's return
                // value decides whether the user stays on the profile page. navigationDirection
                // remains Forward even when the move is stopped.
                e.Handled = dataContext.OnLoadProfileUserPageNext(loadProfileUserControl.SelectedProfile);
                // Mappings are reloaded whether or not the move went ahead, so the mapping control
                // reflects whatever profile state the context now holds.
                ColumnMappingUserControl.ReloadMappings();
            }

            if (e.Page == columnMappingPage)
            {
                dataContext.OnColumnMappingPageNext();
            }

            if (e.Page == previewDataPage)
            {
                dataContext.OnPreviewDataPageNext();
            }
        }

        /// <summary>
        /// Shows a modal SaveProfileForm seeded with the shared mapping details and the profile
        /// folder; the using block disposes the dialog once it closes. The mapping control reaches
        /// this method through the callback set in InitProfileControllers.
        /// </summary>
        public void SaveProfile()
        {
            using (var saveProfileForm = new SaveProfileForm())
            {
                saveProfileForm.MappingDetails = dataContext.TransformationDetails.MappingDetails;
                saveProfileForm.FolderPath = dataContext.GetBulkDeleteProfilesPath();
                saveProfileForm.AllowChangeUIChangeProfilePath = dataContext.AllowUIChangeBulkDeleteProfilePath();
                saveProfileForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// A null profile clears the context's profile state. Otherwise the profile's mappings are
        /// loaded into the shared MappingDetails, and missing tables or columns are reported in a
        /// LoadResultsForm over the form that hosts the profile picker.
        /// </summary>
        public void LoadProfile(Cysalix.DataExchange.Core.Profile selectedProfile)
        {
            // Reset mappings if selectedProfile is null

            if (selectedProfile == null)
            {
                dataContext.ResetProfile();
                return;
            }

            // Load the profile

            MappingDetails.LoadResults loadResults = dataContext.TransformationDetails.MappingDetails.LoadFromProfile(selectedProfile);
            if (loadResults.HasMissingTables || loadResults.HasMissingColumns)
            {
                var form = new LoadResultsForm(loadResults);
                UIHelper.ShowForm(form, loadProfileUserControl.FindForm(), false, FormStartPosition.CenterParent);
            }
        }

        /// <summary>
        /// The result is inverted: true means abort the profile change, and it is returned only
        /// when the user answers No; a Yes answer returns false so the selection continues.
        /// </summary>
        public bool ProfileResetConfirmationDialog()
        {
            DialogResult result = XtraMessageBox.Show(loadProfileUserControl,
                                                                  "Changing the profile will cause all the " +
                                                                  "previous mappings to be lost. Do you want to continue?",
                                                                  "Warning",
                                                                      MessageBoxButtons.YesNo,
                                                                      MessageBoxIcon.Exclamation);

            // Abort if user doesn't want to reset profile
            if (result == DialogResult.No) 
                return true;

            // Continue selection if user wants to reset profile 
            return false;
        }

        // *********************************************************************
        ///
        /// <summary>
        /// This event handler prepares the data context before the wizard
        /// moves forward to a page.
        /// </summary>
        /// 
        // ***********************************************************************/
        private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Going back skips preparation, so returning to an earlier page does not rebuild
            // context state that was set up for the page the user is leaving.
            if (navigationDirection == Direction.Backward)
                return;


            // Only these four pages get preparation; the welcome and load-profile pages have none.
            // For example, moving forward from column mapping to preview calls
            // BeforePreviewDataPage once.
            if (e.Page == selectExcelPage)
            {
                dataContext.BeforeSelectSourcePage();
            }

            if (e.Page == columnMappingPage)
            {
                dataContext.BeforeColumnMappingPage();
            }

            if (e.Page == previewDataPage)
            {
                dataContext.BeforePreviewDataPage();
            }

            if (e.Page == completionWizardPage)
            {
                dataContext.BeforeFinish();
            }
        }

        private void disposalOptionPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (navigationDirection == Direction.Backward)
                return;

            e.Valid = dataContext.ValidateOptionsPage();
            e.ErrorText = "Please fix the errors before proceeding.";
        }

        private void selectExcelPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (navigationDirection == Direction.Backward)
                return;

            // A false result keeps the wizard on this page and shows the generic ErrorText; the
            // text is assigned every time but only appears when Valid is false.
            e.Valid = dataContext.ValidateSelectSourcePage();
            e.ErrorText = "Please fix the errors before proceeding.";
        }

        private void columnMappingPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (navigationDirection == Direction.Backward)
                return;

            // Same gate as the source page: the context decides whether the mapping is complete
            // enough to continue.
            e.Valid = dataContext.ValidateColumnMappingPage();
            e.ErrorText = "Please fix the errors before proceeding.";
        }

        private void previewDataPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (navigationDirection == Direction.Backward)
                return;

            e.Valid = dataContext.ValidatePreviewDataPage();
            e.ErrorText = "Please fix the errors before proceeding.";

            // On failure, focus moves to the offending entry in the preview so the user can
            // correct it in place.
            if (!e.Valid)
            {
                viewDataUserControl1.FocusError();
            }
        }

        /// <summary>
        /// These internal accessors let other code in the assembly reach the child controls' own
        /// contexts and the mapping control without exposing the private fields.
        /// </summary>
        internal SelectSourceDataContext SelectSourceDataContext
        {
            get { return selectSourceUserControl1.DataContext; }
        }

        internal Cysalix.Controls.DataExchange.DefineColumnMappingUserControl DefineColumnMappingUserControl
        {
            get { return ColumnMappingUserControl; }
        }

        internal ViewDataDataContext ViewDataDataContext
        {
            get { return viewDataUserControl1.DataContext; }
        }

        /// <summary>
        /// Swaps the details object the mapping control displays; any later edits in the control
        /// apply to this object.
        /// </summary>
        internal void SetMappingDetails(MappingDetails details)
        {
            ColumnMappingUserControl.MappingDetails = details;
        }

        internal void ReportBulkFailed(String reason)
        {
            // Format argument {1} is Environment.NewLine and is used twice, so the reason follows
            // a blank line. For example, the reason "File locked" becomes "Bulk dispose failed for
            // the following reason:", a blank line, then "File locked".
            var finishText = String.Format("Bulk dispose failed for the following reason: {1}{1}{0}",
                                               reason,
                                               Environment.NewLine);
            // Overwrites the "Finished" title set in InitializeComponent, and nothing here
            // restores it.
            completionWizardPage.Text = "Bulk dispose failed";
            completionWizardPage.FinishText = finishText;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only on an explicit Dispose call, not
            // during finalization.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.completionWizardPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.selectExcelPage = new DevExpress.XtraWizard.WizardPage();
            this.selectSourceUserControl1 = new SelectSource.SelectSourceUserControl();
            this.columnMappingPage = new DevExpress.XtraWizard.WizardPage();
            this.ColumnMappingUserControl = new Cysalix.Controls.DataExchange.DefineColumnMappingUserControl();
            this.previewDataPage = new DevExpress.XtraWizard.WizardPage();
            this.viewDataUserControl1 = new ViewData.ViewDataUserControl();
            this.loadProfileUserPage = new DevExpress.XtraWizard.WizardPage();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.loadProfileUserControl = new Cysalix.Controls.DataExchange.Wizards.UseProfileUserControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.selectExcelPage.SuspendLayout();
            this.columnMappingPage.SuspendLayout();
            this.previewDataPage.SuspendLayout();
            this.loadProfileUserPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage);
            this.wizardControl1.Controls.Add(this.selectExcelPage);
            this.wizardControl1.Controls.Add(this.columnMappingPage);
            this.wizardControl1.Controls.Add(this.previewDataPage);
            this.wizardControl1.Controls.Add(this.loadProfileUserPage);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.selectExcelPage,
            this.loadProfileUserPage,
            this.columnMappingPage,
            this.previewDataPage,
            this.completionWizardPage});
            this.wizardControl1.Size = new System.Drawing.Size(742, 479);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
            this.wizardControl1.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_PrevClick);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.IntroductionText = "This wizard guides you through the steps required to dispose multiple records.";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(525, 346);
            // 
            // completionWizardPage
            // 
            this.completionWizardPage.AllowBack = false;
            this.completionWizardPage.AllowCancel = false;
            this.completionWizardPage.Name = "completionWizardPage";
            this.completionWizardPage.Size = new System.Drawing.Size(525, 346);
            this.completionWizardPage.Text = "Finished";
            // 
            // selectExcelPage
            // 
            this.selectExcelPage.Controls.Add(this.selectSourceUserControl1);
            this.selectExcelPage.DescriptionText = "Select the excel file and worksheet containing the list of assets to be disposed." +
                "";
            this.selectExcelPage.Name = "selectExcelPage";
            this.selectExcelPage.Size = new System.Drawing.Size(710, 334);
            this.selectExcelPage.Text = "Select disposal list";
            this.selectExcelPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.selectExcelPage_PageValidating);
            // 
            // selectSourceUserControl1
            // 
            this.selectSourceUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectSourceUserControl1.Location = new System.Drawing.Point(0, 0);
            this.selectSourceUserControl1.Name = "selectSourceUserControl1";
            this.selectSourceUserControl1.Size = new System.Drawing.Size(710, 334);
            this.selectSourceUserControl1.TabIndex = 0;
            // 
            // columnMappingPage
            // 
            this.columnMappingPage.Controls.Add(this.ColumnMappingUserControl);
            this.columnMappingPage.DescriptionText = "Map the columns";
            this.columnMappingPage.Name = "columnMappingPage";
            this.columnMappingPage.Size = new System.Drawing.Size(710, 334);
            this.columnMappingPage.Text = "Map the columns";
            this.columnMappingPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.columnMappingPage_PageValidating);
            // 
            // ColumnMappingUserControl
            // 
            this.ColumnMappingUserControl.DataFocus = Cysalix.DataExchange.Core.Util.DataFocus.Source;
            this.ColumnMappingUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ColumnMappingUserControl.IgnoreEmptyData = false;
            this.ColumnMappingUserControl.Location = new System.Drawing.Point(0, 0);
            this.ColumnMappingUserControl.Name = "ColumnMappingUserControl";
            this.ColumnMappingUserControl.SaveProfile = null;
            this.ColumnMappingUserControl.Size = new System.Drawing.Size(710, 334);
            this.ColumnMappingUserControl.TabIndex = 0;
            // 
            // previewDataPage
            // 
            this.previewDataPage.AllowBack = false;
            this.previewDataPage.Controls.Add(this.viewDataUserControl1);
            this.previewDataPage.DescriptionText = "Preview the disposal list. Also correct any incorrect data.";
            this.previewDataPage.Name = "previewDataPage";
            this.previewDataPage.Size = new System.Drawing.Size(710, 334);
            this.previewDataPage.Text = "Preview disposal list";
            this.previewDataPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.previewDataPage_PageValidating);
            // 
            // viewDataUserControl1
            // 
            this.viewDataUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewDataUserControl1.Location = new System.Drawing.Point(0, 0);
            this.viewDataUserControl1.Name = "viewDataUserControl1";
            this.viewDataUserControl1.Size = new System.Drawing.Size(710, 334);
            this.viewDataUserControl1.TabIndex = 0;
            // 
            // loadProfileUserPage
            // 
            this.loadProfileUserPage.Controls.Add(this.layoutControl1);
            this.loadProfileUserPage.DescriptionText = "Choose a profile to restore the saved mapping";
            this.loadProfileUserPage.Name = "loadProfileUserPage";
            this.loadProfileUserPage.Size = new System.Drawing.Size(710, 334);
            this.loadProfileUserPage.Text = "Select bulk dispose profile";
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.loadProfileUserControl);
            this.layoutControl1.Location = new System.Drawing.Point(3, 5);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(615, 301);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // loadProfileUserControl
            // 
            this.loadProfileUserControl.Location = new System.Drawing.Point(2, 2);
            this.loadProfileUserControl.Name = "loadProfileUserControl";
            this.loadProfileUserControl.Size = new System.Drawing.Size(611, 297);
            this.loadProfileUserControl.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(615, 301);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.loadProfileUserControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(615, 301);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // BulkDeleteWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(742, 479);
            this.Controls.Add(this.wizardControl1);
            this.Name = "BulkDeleteWizardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Bulk Dispose Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.selectExcelPage.ResumeLayout(false);
            this.columnMappingPage.ResumeLayout(false);
            this.previewDataPage.ResumeLayout(false);
            this.loadProfileUserPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private WizardControl wizardControl1;
        private WelcomeWizardPage welcomeWizardPage1;
        private CompletionWizardPage completionWizardPage;
        /// <summary>
        /// The wizard steps through pages in the order they are added to Pages: welcome, select
        /// source, load profile, column mapping, preview, completion. Back is disabled on the
        /// preview page and on the completion page, and Cancel is also disabled on the completion
        /// page.
        /// </summary>
        private WizardPage selectExcelPage;
        private WizardPage columnMappingPage;
        private WizardPage previewDataPage;

        private SelectSource.SelectSourceUserControl selectSourceUserControl1;
        private Cysalix.Controls.DataExchange.DefineColumnMappingUserControl ColumnMappingUserControl;
        private ViewData.ViewDataUserControl viewDataUserControl1;
        private WizardPage loadProfileUserPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Sits inside layoutControl1 on the load-profile page; its SelectedProfile is passed to
        /// the context when Next is clicked there.
        /// </summary>
        private Cysalix.Controls.DataExchange.Wizards.UseProfileUserControl loadProfileUserControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
