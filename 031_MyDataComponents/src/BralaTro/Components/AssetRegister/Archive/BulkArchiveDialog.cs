/*
 * Presents a dialog where the user picks asset categories and an archive date, then archives each
 * checked category as one item of a multi-bar progress run. The constructor fills the checklist
 * with only the categories the current user may bulk-archive, all checked, and Load picks a
 * default date. The Archive click hides the buttons and calls createPreRevalArchives, which builds
 * one progress item per checked category and shows a modal progress dialog. When the run ends,
 * progressBarPresenter_ProgressCompleted restores the buttons and reports the combined result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl.Multiple;
using Cysalix.Controls.ProgressControl.Multiple.Interfaces;
using Cysalix.Controls.ProgressControl.Multiple.Views;
using Cysalix.Data.Database;
using log4net;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Components.Control;
using MyData.Components.Security;
using MyData.Util;

namespace MyData.Components.AssetRegister.Archive
{
    public partial class BulkArchiveDialog : MyDataBaseForm
    {
        private readonly IAssetRegisterService assetRegisterService;
        private readonly IMessageService messageService;
        private readonly IDatabaseService IDatabaseService;
        /// <summary>
        /// Categories the user may bulk-archive, in the same order as the checklist items. Filled
        /// once, in the public constructor.
        /// </summary>
        private readonly List<IAssetCategoryMetadata> assetCategories = new List<IAssetCategoryMetadata>();

        /// <summary>
        /// Replaced on each archive run and read again in progressBarPresenter_ProgressCompleted to
        /// get the overall result.
        /// </summary>
        private MultipleProgressBarPresenter progressBarPresenter;

        /// <summary>
        /// Holds the last state applied by the toggle button. It starts true because every item is
        /// added checked, so the first click unchecks all.
        /// </summary>
        private bool toggleAll = true;

        private static readonly ILog logger = LogManager.GetLogger(typeof(BulkArchiveDialog));

        /// <summary>
        /// Builds the form without services or categories and disables Archive, since there is
        /// nothing to archive with.
        /// </summary>
        protected BulkArchiveDialog()
        {
            InitializeComponent();
            buttonArchive.Enabled = false;
        }

        public BulkArchiveDialog(
            IAssetRegisterService assetRegisterService,
            IMessageService messageService,
            IDatabaseService IDatabaseService)
        {
            InitializeComponent();
            this.assetRegisterService = assetRegisterService;
            this.messageService = messageService;
            this.IDatabaseService = IDatabaseService;

            //Check permission for user, add if they have permission to archive the asset category
            AccessControlManager groupMembership = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;

            // If the access control component is missing or no user is signed in, no category is
            // added, and the count check below disables Archive.
            if (groupMembership != null && groupMembership.CurrentUser != null)
            {
                foreach (IAssetCategoryMetadata assetCategoryMetadata in assetRegisterService.GetAllAssetCategories())
                {
                    // A category is offered only when the user holds the Execute right on its bulk
                    // archive descriptor.
                    if (groupMembership.CurrentUser.CheckPermission(
                        assetCategoryMetadata.Identifier,
                        AssetCategoryAccessControlDescriptors.BulkArchiveDescriptor.Identifier,
                        AccessRight.Execute))
                    {
                        assetCategories.Add(assetCategoryMetadata);
                    }
                }
            }

            //If user doesn't have permission Archive button will be deactivated
            if (assetCategories.Count == 0)
            {
                buttonArchive.Enabled = false;
            }

            // BeginUpdate and EndUpdate batch the additions into one repaint. Each display name is
            // added already checked.
            checkedListBoxAsset.BeginUpdate();
            foreach (IAssetCategoryMetadata assetCategory in assetCategories)
            {
                checkedListBoxAsset.Items.Add(assetCategory.UIMetadata.DisplayName, true);
            }
            checkedListBoxAsset.EndUpdate();
        }

        /// <summary>
        /// Performs Some Basic UI Initialization
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ArchiveDialog_Load(object sender, EventArgs e)
        {
            // Defaults the archive date to the earlier of now and the current financial year end,
            // so the default never lies past the year end.
            if (DateTime.Now < FinancialYearHelper.Instance.CurrentEndDate)
            {
                dateTimePickerArchive.DateTime = DateTime.Now;
            }
            else
            {
                dateTimePickerArchive.DateTime = FinancialYearHelper.Instance.CurrentEndDate;
            }

            labelStatus.Text = string.Empty;
        }

        #region User Interaction Event Handlers

        /// <summary>
        /// Starts Asset Archiving for the Selected Asset Category
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonArchive_Click(object sender, EventArgs e)
        {
            // With nothing checked, this warns and leaves the buttons as they are.
            if(checkedListBoxAsset.CheckedIndices.Count == 0)
            {
                messageService.ShowMessage("Please select asset categories ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // Hides and disables the action buttons for the run.
            // progressBarPresenter_ProgressCompleted shows and enables them again.
            buttonArchive.Enabled = false;
            buttonArchive.Visible = false;
            buttonCancel.Enabled = false;
            buttonCancel.Visible = false;
            toggleAllButton.Enabled = false;
            toggleAllButton.Visible = false;
          
            createPreRevalArchives();
        }

        /// <summary>
        /// Close the Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Helper Methods

        private void createPreRevalArchives()
        {
            List<IAssetCategoryMetadata> bulkArchivingAssets = new List<IAssetCategoryMetadata>();
            string checkedAssetName;
            IAssetCategoryMetadata selectedAsset;

            // Checked items hold only display names, so each is mapped back to its metadata
            // through GetAssetCategoryByLabel using the text shown in the list.
            foreach (int index in checkedListBoxAsset.CheckedIndices)
            {
                checkedAssetName = checkedListBoxAsset.Items[index].ToString();
                selectedAsset = assetRegisterService.GetAssetCategoryByLabel(checkedAssetName);

                bulkArchivingAssets.Add(selectedAsset);
            }
            
            var list = new List<Cysalix.Controls.ProgressControl.Multiple.Interfaces.IProgressActionItem>();


            // One timestamp, derived from the chosen date, is shared by every category in this
            // run.
            var archiveTimestamp = MDUtilities.ToBulkArchiveTimestamp(dateTimePickerArchive.DateTime);
            foreach (var category in bulkArchivingAssets)
            {
                // Each category gets its own ArchiveHelper and progress item, and all of them
                // share the same database service.
                var archiveHelper = new ArchiveHelper(category, IDatabaseService);

                var progressItem = new BulkArchiveProgressItem(archiveHelper, archiveTimestamp, IDatabaseService, category);
                list.Add(progressItem);
            }

            // The completion handler is attached before Execute starts the run. ShowDialog then
            // blocks on the modal progress window, and the using block disposes that window once
            // it closes.
            progressBarPresenter = new MultipleProgressBarPresenter(list.ToArray());  
            progressBarPresenter.ProgressCompleted += progressBarPresenter_ProgressCompleted;
            using (var dialog = new SyncMultipleDialog(progressBarPresenter, "Bulk Archive", "Asset Category"))
            {
                progressBarPresenter.Execute();
                dialog.ShowDialog(this);
            }
        }

        private void progressBarPresenter_ProgressCompleted(object sender, PropertyChangedEventArgs e)
        {
            buttonArchive.Visible = true;
            buttonArchive.Enabled = true;
            buttonCancel.Visible = true;
            buttonCancel.Enabled = true;
            toggleAllButton.Enabled = true;
            toggleAllButton.Visible = true;

            // Result and Message come from the presenter's combined ProgressItemResult. On failure
            // the message is appended to the error text, logged and shown.
            if (progressBarPresenter.ProgressItemResult.Result)
            {
                string message = "Bulk archive was successful.";
                messageService.ShowMessage(this, "Successful", message, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
            else
            {
                string message = "An error has occured while creating archive. Please contact your system adminstrator." + progressBarPresenter.ProgressItemResult.Message;
                logger.Error(message);
                messageService.ShowMessage(this, "Error", message, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        #endregion

        /// <summary>
        /// Accepts any time from the start of the current financial year up to, but not including,
        /// midnight after its end date. For example, with an end date of 30 June the closing date
        /// is 1 July 00:00, so 30 June 23:59 passes, while 1 July 00:00 brings a warning and a
        /// reset to the end date. The reset raises this handler again, and the end date then passes
        /// the check.
        /// </summary>
        private void dateTimePickerArchive_EditValueChanged(object sender, EventArgs e)
        {
            //Restrict Archive Date to be within the Financial Year
            int selectedFinancialYearStartYear = FinancialYearHelper.Instance.CurrentFinancialYear;
            DateTime financialStartDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(selectedFinancialYearStartYear);
            DateTime financialEndDate = FinancialYearHelper.Instance.GetFinancialYearEndDate(selectedFinancialYearStartYear);
            DateTime financialClosingDate = Cysalix.Common.Util.DateTimeHelper.ToStartofDay(financialEndDate.AddDays(1));

            if (dateTimePickerArchive.DateTime < financialStartDate ||
                dateTimePickerArchive.DateTime >= financialClosingDate)
            {
                MessageBox.Show(this, "Archive date can only be applied within current Financial Year", "Error");
                dateTimePickerArchive.DateTime = financialEndDate;
            }
        }

        /// <summary>
        /// Flips toggleAll and applies it to every item. Successive clicks therefore alternate
        /// between all unchecked and all checked, whatever single items were checked in between.
        /// </summary>
        private void toggleAllButton_Click(object sender, EventArgs e)
        {
            toggleAll= !toggleAll;
            for (int i = 0; i < checkedListBoxAsset.Items.Count; i++)
            {
                checkedListBoxAsset.SetItemChecked(i, toggleAll);
            }
        }
    }

}
