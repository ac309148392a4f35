using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Control;
using log4net;
using System.Threading;
using MyData.Admin;
using MyData.Components.LoggingProgressControl;
namespace MyData.DeleteAssetCategoryData
{
    public partial class DeleteAssetCategoryDataView : MyDataBaseForm
    {
        #region Declaration

        /// <summary>
        /// Null when only the parameterless constructor runs; the event handlers need it set.
        /// </summary>
        private readonly IDeleteAssetCategoryDataPresenter _presenter;

        private readonly ILog _log = LogManager.GetLogger(typeof(DeleteAssetCategoryDataView));

        /// <summary>
        /// Owner window for every message box and for the progress dialog shown from this form.
        /// </summary>
        private readonly IWin32Window ownerThreadHandler;

        /// <summary>
        /// The signatures match ShowDeletionSummary and RefreshMyDataView so those methods can
        /// re-enter themselves on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void ShowDeletionMessage(bool isSuccess);

        private delegate void RefreshMyData(IAssetCategoryMetadata selectedAssetCategory);

        private IList<String> lstAssetRegisterItemsToBeDeleted;

        private IList<String> lstWorkManagementItemsToBeDeleted;

        /// <summary>
        /// Replaced on each deletion and kept so Show Log can reopen it.
        /// </summary>
        private RichProgressDialogueWithLogger _progressDialogueWithLogger;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor without dependency injection
        /// </summary>
        public DeleteAssetCategoryDataView()
        {
            InitializeComponent();

            // Created here so they exist before the Shown and click handlers add to them.
            lstAssetRegisterItemsToBeDeleted = new List<string>();
            lstWorkManagementItemsToBeDeleted = new List<string>();

        }

        public DeleteAssetCategoryDataView(IDeleteAssetCategoryDataPresenter presenterHandler, IWin32Window parentFormHandler)
            : this() //Calls the empty constructor
        {
            // The presenter must be set before the combo box is filled, since setting its index
            // can raise SelectedIndexChanged, which uses _presenter.
            _presenter = presenterHandler;

            ownerThreadHandler = parentFormHandler;

            //Initialize the AssetCategory Dropdown
            InitializeAssetCategoryComboBox();

            ToggleEditiblityOflayoutGroups(false);

            lblInfo.Text = "Please select an Asset Category you want to delete the data.";

            // Stays disabled until a deletion has created a progress dialog to show.
            btnShowLog.Enabled = false;
        }

        #endregion

        #region ComboBox Events

        /// <summary>
        /// Method to Initialize the AssetCategory Dropdown when Form is loaded.
        /// </summary>
        private void InitializeAssetCategoryComboBox()
        {
            cmbAssetCategory.Properties.BeginUpdate();

            //Clear the Items in the Dropdown
            cmbAssetCategory.Properties.Items.Clear();

            //Add the first Item in the Dropdown as "--Not Set --".
            cmbAssetCategory.Properties.Items.Add(@"-- Not Set --");

            // Without a presenter only the placeholder is listed.
            if (_presenter != null)
                //Add the AssetCategory Items to the DropDown
                cmbAssetCategory.Properties.Items.AddRange(_presenter.PresenterAssetRegisterService.GetAllAssetCategories().ToArray());

            ////Set the Index of the Combobox as "Not Set"
            cmbAssetCategory.SelectedIndex = 0;

            cmbAssetCategory.Properties.EndUpdate();
        }

        /// <summary>
        /// Event handler When the Selected Index is changed.
        /// </summary>
        /// <param name="sender">Object that triggers the event</param>
        /// <param name="e">Event Information </param>
        private void cmbAssetCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            //If the Selected Index is 0 (i.e not set), then disable the controls
            if (cmbAssetCategory.SelectedIndex == 0)
            {
                // Index 0 is the "-- Not Set --" placeholder that InitializeAssetCategoryComboBox
                // always adds first.
                _presenter.DefaultAssetCategory = null;

                btnContinue.Enabled = false;

                btnDelete.Enabled = false;

                ToggleEditiblityOflayoutGroups(false);
            }
            else
            {
                // An item that is not asset category metadata gives null, and the groups then stay
                // as they were.
                _presenter.DefaultAssetCategory = cmbAssetCategory.SelectedItem as IAssetCategoryMetadata;

                if (_presenter.DefaultAssetCategory != null)
                {
                    ToggleEditiblityOflayoutGroups(true);

                    // Clears optional picks made for a previously selected category so they are
                    // not carried into this one; the mandatory values stay in the lists.
                    ResetAllCheckedOptionalItems();

                    //Enable the Button
                    btnContinue.Enabled = true;

                    btnDelete.Enabled = false;

                    //Clear the Deletion Status Label
                    lblDeletionStatus.Text = string.Empty;

                    //Display the Label that Prompts the user to select Optional Items.
                    lblInfo.Text = @"Please select any optional data that you want to delete for an selected asset Category";
                }

            }
        }

        /// <summary>
        /// to show the Deletion Controls Group
        /// </summary>
        /// <param name="isVisible">If True control are displayed, Otherwise not dispalyed</param>
        private void ToggleGroupControlVisiblity(Boolean isVisible)
        {
            if (isVisible)
            {
                //Display the Controls
                layoutControlGroupMyDataItems.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroupWorkManagement.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlGroupWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                //HIDE the Controls
                layoutControlGroupMyDataItems.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupWorkManagement.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlGroupWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        /// <summary>
        /// Method that resets all Optional Controls are unchecked.
        /// </summary>
        private void ResetAllCheckedOptionalItems()
        {
            //Reset the Optional Asset Register item CheckBoxes
            for (int i = 0; i < clbOptionalMyDataItems.Items.Count; i++)
            {
                clbOptionalMyDataItems.SetItemChecked(i, false);

                //Check if already contains the value.
                if (lstAssetRegisterItemsToBeDeleted.Contains((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalMyDataItems.GetItem(i)).Value))
                    lstAssetRegisterItemsToBeDeleted.Remove((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalMyDataItems.GetItem(i)).Value);
            }

            //Reset the Optional Work Management CheckBoxes
            for (int i = 0; i < clbOptionalWorkManagementItems.Items.Count; i++)
            {
                clbOptionalWorkManagementItems.SetItemChecked(i, false);

                if (lstWorkManagementItemsToBeDeleted.Contains((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalWorkManagementItems.GetItem(i)).Value))
                    lstWorkManagementItemsToBeDeleted.Remove((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalWorkManagementItems.GetItem(i)).Value);
            }
        }

        /// <summary>
        /// Method to toggle the Editibility of the Layout Groups on Deletion / Otherwise.
        /// </summary>
        private void ToggleEditiblityOflayoutGroups(Boolean isEnabled)
        {
            layoutControlGroupMyDataItems.Enabled = isEnabled;

            layoutControlGroupWorkManagement.Enabled = isEnabled;

            layoutControlGroupWarning.Enabled = isEnabled;
        }

        #endregion

        #region Button Events

        /// <summary>
        /// Event handler to Delete Button 
        /// </summary>
        /// <param name="sender">Object that triggers the event</param>
        /// <param name="e">Event Information </param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The worker thread is started before ShowDeletionProgress because ShowDialog blocks
            // this thread until the progress dialog is closed.
            var csvThread = new Thread(DeleteSelectedAssetCategoryData);

            csvThread.Start();

            // Disabling the groups stops the user changing the optional selections while the
            // worker reads the deletion lists.
            ToggleEditiblityOflayoutGroups(false);

            ShowDeletionProgress();
        }

        /// <summary>
        /// Continue Button Event
        /// </summary>
        /// <param name="sender">Object that triggers the event</param>
        /// <param name="e">Event Information </param>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            // Any answer but Yes, including Cancel, returns the form to the no-category state.
            DialogResult dialogueResult = _presenter.PresenterMessageService.ShowMessage(ownerThreadHandler, "Confirm Deletion", lblWarning.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1);

            if (dialogueResult == DialogResult.Yes)
            {
                // Delete is enabled only after an explicit Yes; ResetControlStatus disables it
                // again, so each deletion needs a fresh confirmation.
                btnDelete.Enabled = true;

                //Display the Label that Prompts the user to Delete data.
                lblInfo.Text = @"Please, click the Delete Data button if you want to Delete selected data for an asset category.";
            }
            else
            {
                //Resets the Part of Controls (i.e its lauyout strategy) shown when a particular assetCategory is  not selected.
                ResetControlStatus();
            }
        }

        /// <summary>
        /// Delete Selected Asset Category Data
        /// </summary>
        private void DeleteSelectedAssetCategoryData()
        {
           // Runs on the worker thread and passes the live lists, which hold the mandatory values
           // gathered on Shown plus any optional ones clicked.
           var isSuccess = _presenter.DeleteSelectedAssetCategoryData(lstAssetRegisterItemsToBeDeleted, lstWorkManagementItemsToBeDeleted);

            ShowDeletionSummary(isSuccess);

            RefreshMyDataView(cmbAssetCategory.SelectedItem as IAssetCategoryMetadata);            
        }

        /// <summary>
        /// Method that shows the LoggingDialogue when started.
        /// </summary>
        private void ShowDeletionProgress()
        {
            // Uses DefaultAssetCategory, which is set whenever Delete is enabled, since Delete
            // follows choosing a category and confirming.
            _progressDialogueWithLogger = new RichProgressDialogueWithLogger {Title = @"Deleting records for " + _presenter.DefaultAssetCategory.UIMetadata.DisplayName};

            // While this modal dialog is open its message loop keeps running, which lets the
            // worker's Invoke calls reach the UI thread; the next line runs only after the dialog
            // closes.
            _progressDialogueWithLogger.ShowDialog(ownerThreadHandler);

            btnShowLog.Enabled = true;
        }

        /// <summary>
        /// Method to show the Summary of Deletions found.
        /// </summary>
        /// <param name="isSuccess">If true, success message shown else Failure.</param>
        private void ShowDeletionSummary(Boolean isSuccess)
        {
            if (InvokeRequired)
            {
                ShowDeletionMessage showDeletionMessage = ShowDeletionSummary;

                // Invoke is synchronous, so the worker waits here until the result message box is
                // closed, and the refresh prompt always comes after it.
                Invoke(showDeletionMessage, isSuccess);
            }
            else 
            {
                if (isSuccess)
                {
                    lblDeletionStatus.Text = string.Format("Deletion Success: {0} {1}", "Deletion of data successfully done for an", _presenter.DefaultAssetCategory.UIMetadata.DisplayName + " asset category");

                    lblDeletionStatus.ForeColor = Color.Green;

                    //Show the message box with the Summary
                    _presenter.PresenterMessageService.ShowMessage(ownerThreadHandler, "Deletion Success", "Success: Data successfully deleted for the specified Asset category " + _presenter.DefaultAssetCategory.UIMetadata.DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    // The success path turns the label green, so failure sets red again even
                    // though the designer default is red.
                    lblDeletionStatus.ForeColor = Color.Red;

                    lblDeletionStatus.Text = @"Deletion Failure: Some Errors occured while last deletion. Please consult the log for details.";

                    //Show the error message
                    _presenter.PresenterMessageService.ShowMessage(ownerThreadHandler, "Deletion Failure", @"Failure : Data deletion for the specified Asset category:" + _presenter.DefaultAssetCategory.UIMetadata.DisplayName + " failed." + Environment.NewLine + "Please consult the log to identify the errors while deletion.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }


        private void RefreshMyDataView(IAssetCategoryMetadata selectedAssetCategory)
        {
            if (InvokeRequired)
            {
                RefreshMyData refreshMyData = RefreshMyDataView;
                Invoke(refreshMyData, selectedAssetCategory);
            }
            else
            {
                DialogResult dialogueResult = _presenter.PresenterMessageService.ShowMessage(ownerThreadHandler, "Application will now Refresh", "System requires to refresh all application Data. " + Environment.NewLine + Environment.NewLine +
                    " Yes: Re-Start Application (Recommended) " + Environment.NewLine + " No: System will try to refresh all Links to current Asset Category." + Environment.NewLine + Environment.NewLine +
                    " Do you want to restart the Application?", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                if (dialogueResult == DialogResult.Yes)
                {
                    // Restarts the application instead of refreshing links in place; the form is
                    // not reset on this path.
                    Application.Restart();
                }
                else
                {
                    // The No path refreshes in place for the category the deletion ran on, then
                    // returns the form to the no-category state.
                    _presenter.RefreshMyDataView(selectedAssetCategory);

                    //Resets the Part of Controls (i.e its lauyout strategy) shown when a particular assetCategory is  not selected.
                    ResetControlStatus();
                }
            }
        }

        /// <summary>
        /// Method that resets the Controls status when new Asset Category is selected.
        /// </summary>
        private void ResetControlStatus()
        {
            //Reset the Combobox
            cmbAssetCategory.SelectedIndex = 0;

            btnDelete.Enabled = false;

            ToggleEditiblityOflayoutGroups(false);

            lblInfo.Text = @"Please select an Asset Category you want to delete the data.";
        }


        /// <summary>
        /// Show Log Button Event
        /// </summary>
        /// <param name="sender">Object that triggers the event</param>
        /// <param name="e">Event Information </param>
        private void btnShowLog_Click(object sender, EventArgs e)
        {
            // Reopens the dialog from the last deletion along with its log; it is null until a
            // deletion has started.
            if (_progressDialogueWithLogger != null)
                _progressDialogueWithLogger.ShowDialog(ownerThreadHandler);
        }


        #endregion

        #region CheckedListbox Even Handlers

        /// <summary>
        /// Gathers the fixed, always-deleted items once, when the form is first shown; the designer
        /// creates them checked and not enabled. Items whose Value is empty, such as Templates or
        /// Work Order Assets, are shown but never added.
        /// </summary>
        private void DeleteAssetCategoryDataView_Shown(object sender, EventArgs e)
        {
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in clbMyDataItems.CheckedItems)
            {
                if (item.CheckState == CheckState.Checked && !string.IsNullOrEmpty(item.Value.ToString()))
                {
                    //Add the Value only if its not already there.
                    if(!lstAssetRegisterItemsToBeDeleted.Contains((string)item.Value))
                        lstAssetRegisterItemsToBeDeleted.Add((string)item.Value);
                }
            }

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in clbWorkManagementItems.CheckedItems)
            {
                if (item.CheckState == CheckState.Checked && !string.IsNullOrEmpty(item.Value.ToString()))
                {
                    //Add the Value only if its not already there.
                    if (!lstWorkManagementItemsToBeDeleted.Contains((string)item.Value))
                        lstWorkManagementItemsToBeDeleted.Add((string)item.Value);
                }
            }
        }

        /// <summary>
        /// Method that is triggered when the List Box Item is clicked.
        /// Adds the selected item to the List of Delection when checked and not already there, and removes it when unchecked.
        /// </summary>
        private void clbOptionalMyDataItems_Click(object sender, EventArgs e)
        {
            // The Contains check keeps each value at most once when an item is clicked more than
            // once.
            if (lstAssetRegisterItemsToBeDeleted != null)
            {
                //Check if already contains the value.
                if (!string.IsNullOrEmpty(clbOptionalMyDataItems.SelectedItem.ToString())
                    && clbOptionalMyDataItems.GetItemChecked(clbOptionalMyDataItems.SelectedIndex)
                    && !lstAssetRegisterItemsToBeDeleted.Contains((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalMyDataItems.SelectedItem).Value))
                    lstAssetRegisterItemsToBeDeleted.Add((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalMyDataItems.SelectedItem).Value);
                else if (!clbOptionalMyDataItems.GetItemChecked(clbOptionalMyDataItems.SelectedIndex))
                    lstAssetRegisterItemsToBeDeleted.Remove((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalMyDataItems.SelectedItem).Value);
            }

        }

        /// <summary>
        /// Method that is triggered when the List Box Item is clicked.
        /// Adds the selected item to the List of Delection when checked and not already there, and removes it when unchecked.
        /// </summary>
        private void clbOptionalWorkManagementItems_Click(object sender, EventArgs e)
        {
            if (lstWorkManagementItemsToBeDeleted != null)
            {
                //Check if already contains the value.
                if (!string.IsNullOrEmpty(clbOptionalWorkManagementItems.SelectedItem.ToString())
                    && clbOptionalWorkManagementItems.GetItemChecked(clbOptionalWorkManagementItems.SelectedIndex)
                    && !lstWorkManagementItemsToBeDeleted.Contains((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalWorkManagementItems.SelectedItem).Value))
                    lstWorkManagementItemsToBeDeleted.Add((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalWorkManagementItems.SelectedItem).Value);
                else if (!clbOptionalWorkManagementItems.GetItemChecked(clbOptionalWorkManagementItems.SelectedIndex))
                    lstWorkManagementItemsToBeDeleted.Remove((string)((DevExpress.XtraEditors.Controls.ListBoxItem)clbOptionalWorkManagementItems.SelectedItem).Value);
            }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Method to Resize the Windows Form Control to fit its properties
        /// </summary>
        private void AdjustControlSize()
        {
            // Sizes the form to the layout's minimum height plus the border and caption height;
            // for example a Height of 484 with a ClientSize height of 445 and a root minimum of
            // 400 gives 400 + 39 = 439.
            this.Height = this.layoutControl1.Root.MinSize.Height + (this.Height - this.ClientSize.Height);

            this.CenterToParent();
        }

        #endregion


    }
}
