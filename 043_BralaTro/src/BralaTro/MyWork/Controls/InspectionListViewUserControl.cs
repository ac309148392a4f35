/*
 * Shows Inspection records in a grid bound to an XPCollection that lives in the control's own
 * UnitOfWork, and handles the add, edit, remove and unlink-asset actions of the base list view.
 * Loading by asset category and id stores those values and the resolved asset; RefreshDataSource
 * uses the asset to reload with the same filter, and RemoveAsset uses the stored values to find
 * the link to delete. Edits go through a detail dialog, while deletions and unlinking happen in a
 * fresh UnitOfWork that is committed once, after which the grid's collection is reloaded.
 * Permission checks on the current user disable buttons at construction and end EditFocusedRow
 * early.
 */
#region using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Cysalix.Data.Database.XPO.Entity;
using DevExpress.Xpo;
using DevExpress.XtraScheduler;
using MyData.Components.Security;
using Cysalix.Controls;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.SchedulerAndReminder;
using MyData.MyWork.Terminology;
using MyData.MyWork.Toolkit;


#endregion

namespace MyData.MyWork.Controls
{
    ///<summary>
    /// User control for Inspection XPO listview. 
    ///</summary>
    internal partial class InspectionListViewUserControl : WorkManagementListViewBaseUserControl
    {

        #region field member

        /// <summary>
        /// Lives as long as the control and backs the grid's collection and the lookup in
        /// RefreshDataSource; Remove and RemoveAsset each open a separate unit of work instead.
        /// </summary>
        private readonly UnitOfWork _unitOfWork;
        /// <summary>
        /// Set by EditFocusedRow and cleared by AddNew outside asset mode; RefreshDataSource
        /// re-fetches and reloads it when it is not null.
        /// </summary>
        private Inspection _selectedInspection;
        /// <summary>
        /// Stays null until a LoadInspections overload that builds a collection runs; the edit,
        /// add, remove and unlink handlers index or reload it without checking, so a load must come
        /// first.
        /// </summary>
        private XPCollection<Inspection> _xpCollection;
        /// <summary>
        /// Together with _assetUniqueId, records the last asset passed to LoadInspections;
        /// RemoveAsset matches each inspection's asset links against both values.
        /// </summary>
        private string _assetCategory;
        private int _assetUniqueId;

        #endregion

        #region component event handler

        /// <summary>
        /// The designer captions are overwritten here, and the status editor and button states are
        /// set once at construction.
        /// </summary>
        public InspectionListViewUserControl()
        {
            _unitOfWork = new UnitOfWork();
            InitializeComponent();
            gridView.ViewCaption = string.Format("Inspection Grid View");
            // The configured term replaces the word in each caption, so "{0} ID" becomes the term
            // followed by " ID".
            colInspectionUID.Caption = string.Format("{0} ID", SMPTerminologyProvider.TerminologySource.Inspection);
            colInspectionType.Caption = string.Format("{0} Type", SMPTerminologyProvider.TerminologySource.Inspection);
            colInspectionDate.Caption = string.Format("{0} Date", SMPTerminologyProvider.TerminologySource.Inspection);
            colInspectionName.Caption = string.Format("{0} Name", SMPTerminologyProvider.TerminologySource.Inspection);

            // Each status value gets a display text and an image index; Reopen reuses image 1, the
            // same as In Process.
            statusRepositoryItemImageComboBox.Items.AddRange(new[]{
                                                                       new ImageComboBoxItem("Created", WorkManagementProcessStatus.InspectionCreated, 0),
                                                                       new ImageComboBoxItem("In Process", WorkManagementProcessStatus.InspectionInprocess, 1),
                                                                       new ImageComboBoxItem("Closed", WorkManagementProcessStatus.InspectionClosed, 2),
                                                                       new ImageComboBoxItem("Reopen", WorkManagementProcessStatus.InspectionReopen, 1),
                                                                       
                                                                   });
            // A missing access manager disables the button just as a missing right does.
            if (accessControlManager == null || !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", MyData.Components.ApplicationCustomization.ApplicationIdentities.InspectionDescriptor.Identifier, AccessRight.Delete))
            {
                removeButton.Enabled = false;
            }
            if (accessControlManager == null || !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", MyData.Components.ApplicationCustomization.ApplicationIdentities.InspectionDescriptor.Identifier, AccessRight.Add))
            {
                addNewButton.Enabled = false;
            }
            // Edit stays enabled if the user has either Modify or Read; it is disabled only when
            // both are missing.
            if (accessControlManager == null || (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", MyData.Components.ApplicationCustomization.ApplicationIdentities.InspectionDescriptor.Identifier, AccessRight.Modify) && !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", MyData.Components.ApplicationCustomization.ApplicationIdentities.InspectionDescriptor.Identifier, AccessRight.Read)))
            {
                editButton.Enabled = false;
            }
        }

        #endregion

        #region control method

        /// <summary>
        /// Null criteria means no filter, so every Inspection visible to the unit of work is
        /// loaded.
        /// </summary>
        internal void LoadInspections()
        {
            LoadInspections((CriteriaOperator)null);
        }

        internal void LoadInspections(string assetCategory, int uniqueId)
        {
            // A negative id clears the grid and returns before the stored asset values change, so
            // _relatedAsset and _xpCollection keep their earlier values.
            if (uniqueId < 0)
            {
                //no data
                gridControl.DataSource = null;
                return;
            }
            _assetCategory = assetCategory;
            _assetUniqueId = uniqueId;
            _relatedAsset = MyWorkUtility.GetWorkManagementAsset(_unitOfWork, assetCategory, uniqueId);
            // Keeps inspections whose Assets collection has an element whose own Assets member
            // equals the resolved asset.
            CriteriaOperator criteriaOperator = new ContainsOperator("Assets", CriteriaOperator.Parse("Assets = ?", _relatedAsset));
            LoadInspections(criteriaOperator);
        }

        internal void LoadInspections(CriteriaOperator criteriaOperator)
        {
            // Each call builds a new collection in the shared unit of work and replaces the grid's
            // data source.
            _xpCollection = new XPCollection<Inspection>(_unitOfWork, criteriaOperator);
            gridControl.DataSource = _xpCollection;
        }

        /// <summary>
        /// Repeats the constructor's Modify-or-Read rule, because the base class can call this
        /// without the button being clicked.
        /// </summary>
        internal override void EditFocusedRow()
        {
            base.EditFocusedRow();
            if (accessControlManager == null || (!accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", MyData.Components.ApplicationCustomization.ApplicationIdentities.InspectionDescriptor.Identifier, AccessRight.Modify) && !accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", MyData.Components.ApplicationCustomization.ApplicationIdentities.InspectionDescriptor.Identifier, AccessRight.Read)))
            {
                return;
            }
            // A negative handle means no data row is focused, for example a group row or an empty
            // grid.
            if (gridView.FocusedRowHandle < 0) return;
            // The view handle follows sorting and grouping, so it is converted to the index in the
            // underlying collection.
            _selectedInspection = _xpCollection[gridView.GetDataSourceRowIndex(gridView.FocusedRowHandle)];
                    using (InspectionDetailForm form = MyWorkManager.CreateInspectionDetailForm(_selectedInspection))
                    {
                        // The grid is reloaded only when the dialog returns OK; cancelling leaves
                        // it as it was.
                        DialogResult result = form.ShowForm(ParentForm, true);
                        if (result == DialogResult.OK)
                        {
                            _xpCollection.Reload();
                        }
                    }
        }

        internal override void AddNew()
        {
            base.AddNew();
            InspectionDetailForm form = null;
            try
            {
                // In asset mode the new inspection form starts from the related asset; otherwise
                // it starts from a null inspection.
                if (AssetModeEnabled)
                {
                    //asset mode is on, create new with asset
                    form = MyWorkManager.CreateInspectionDetailForm(_relatedAsset);
                }
                else
                {
                    // Clearing this stops a later RefreshDataSource from reloading an inspection
                    // that was edited earlier.
                    _selectedInspection = null;
                    form = MyWorkManager.CreateInspectionDetailForm(_selectedInspection);
                }

                //open form
                DialogResult result = form.ShowForm(ParentForm, true);
                if (result == DialogResult.OK)
                {
                    _xpCollection.Reload();
                }
            }
            finally
            {
                // The finally block disposes the form even if ShowForm throws.
                if (form != null)
                {
                    form.Dispose();
                }
            }
        }

        internal override void RefreshDataSource(bool fullRefresh = false)
        {
            // BeginUpdate and EndUpdate bracket the reload so the grid repaints once; with no
            // collection loaded, only the selected-inspection step runs.
            gridView.BeginUpdate();
            if(_xpCollection != null)
            {
                if(fullRefresh)
                {
                    if(_relatedAsset != null)
                    {
                        // A full refresh rebuilds the collection with the filter from the related
                        // asset's own category and id.
                        LoadInspections(_relatedAsset.AssetCategory,_relatedAsset.UniqueID);
                    }
                    else
                    {
                        LoadInspections();
                    }
                }
                else
                {
                    _xpCollection.Reload();
                }
            }
            if (_selectedInspection != null)
            {
                // Re-fetches by Oid in the control's unit of work and reloads it so its fields
                // match the database; a null result means it no longer exists.
                Inspection success = _unitOfWork.GetObjectByKey<Inspection>(_selectedInspection.Oid);
                if(success != null)
                {
                    success.Reload();
                }
            }
            gridView.EndUpdate();
        }

        internal override void Remove()
        {
            base.Remove();
            // Confirmation is asked only when rows are selected; with none, the list below is
            // empty and the commit has nothing to save.
            if (gridView.SelectedRowsCount > 0)
            {
                var message = string.Format("Are you sure to remove selected record(s)?");
                if (XtraMessageBox.Show(this, message, "Confirm remove", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            // OfType drops any row value that is not an Inspection, including null.
            List<Inspection> selectedInspections = gridView.GetSelectedRows().Select(index => gridView.GetRow(index)).OfType<Inspection>().ToList();
            using (var uow = new UnitOfWork())
            {

                // Groups only inspections with a positive group id, one sequence per id; a
                // selection with ids 5, 5, 7 and 0 gives two groups, {5, 5} and {7}, and skips the
                // 0.
                var recurrentInspectionGroupsChecking = selectedInspections.Where(item => item.RecurrentParentInspectionGroupID > 0).GroupBy(key => key.RecurrentParentInspectionGroupID, (key, inspections) => inspections);
                if (recurrentInspectionGroupsChecking.Count() > 0)
                {
                    List<Inspection> notDeletableInspections = new List<Inspection>();
                    List<string> notDeletableInspectionMessages = new List<string>();
                    foreach (var recurrentInspectionGroupItem in recurrentInspectionGroupsChecking)
                    {
                        // From each group, the first inspection marked as last of its recurrent
                        // group is offered for a new schedule.
                        var recurrentSeriesInspections = recurrentInspectionGroupItem.FirstOrDefault(item => item.IsLastOfRecurrentGroup);
                        if (recurrentSeriesInspections != null)
                        {
                            notDeletableInspections.Add(recurrentSeriesInspections);
                            notDeletableInspectionMessages.Add(string.Format("Inspection item: [{0}] having recurrent group id:[{1}]",recurrentSeriesInspections.InspectionName,recurrentSeriesInspections.RecurrentParentInspectionGroupID));
                        }
                    }
                    if(notDeletableInspections.Count > 0)
                    {
                        var notDeletableMessageBuilder = new StringBuilder();
                        foreach (var notDeletableInspectionMessage in notDeletableInspectionMessages)
                        {
                            notDeletableMessageBuilder.AppendLine(notDeletableInspectionMessage);
                        }

                        DialogResult result = XtraMessageBox.Show(this,
                                                                  string.Format(
                                                                      "You are about to delete group(s) of inspection items which contains recurrent inspection item(s). Do you want to create new recurrent schedule for this inspection item for the following:{0}{1}{0}{0}Please click [Yes] to create new recurrent schedule; click [No] otherwise.{0}{0}Deletion of selected inspection items will be proceed regardless.", 
                                                                      Environment.NewLine, notDeletableMessageBuilder), 
                                                                      "Create recurrent schedule?",
                                                                      MessageBoxButtons.YesNo, 
                                                                      MessageBoxIcon.Warning);
                        // Yes opens a recurrence form for each flagged inspection before deletion;
                        // deletion continues whatever the answer.
                        if (result == DialogResult.Yes)
                        {
                            foreach (Inspection notDeletableInspection in notDeletableInspections)
                            {
                                CreateRecurrentInspectionItem(notDeletableInspection);
                            }
                        }
                    }
                }

                foreach (var selectedItem in selectedInspections)
                {
                    // Re-fetching by Oid into the new unit of work makes the delete happen there
                    // rather than on the grid's objects.
                    var item = uow.GetObjectByKey<Inspection>(selectedItem.Oid);
                    if (item != null)
                    {
                        // When the descriptor's integration flag is on, an inspection with an
                        // external id or type is skipped with a warning.
                        if (applicationDesciptor != null && (applicationDesciptor.IsFocusIntegrationOn))
                        {
                            if (!string.IsNullOrEmpty(item.ExternalID) ||
                                !string.IsNullOrEmpty(item.ExternalType))
                            {
                                string message = string.Format("The inspection is linked with Focus. Can not remove the inspection (id:{0})", selectedItem.ID);
                                XtraMessageBox.Show(this, message, "Can not remove", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                continue;
                            }
                        }
                        
                        // A failed Delete shows a warning and moves on, so the other deletions are
                        // still committed.
                        try
                        {
                            item.Delete();
                        }
                        catch (Exception)
                        {
                            string message = string.Format("There are other data linked with the inspection. Can not remove the inspection (id:{0})", selectedItem.ID);
                            XtraMessageBox.Show(this, message, "Can not remove", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                // One commit covers all deletions, and the grid's own collection is then reloaded
                // to drop the removed rows.
                uow.CommitTransaction();
                _xpCollection.Reload();
            }
        }

        /// <summary>
        /// Builds a throwaway scheduler storage and appointment from the inspection's schedule so
        /// the recurrence form can be opened for it.
        /// </summary>
        private void CreateRecurrentInspectionItem(Inspection currentInspection)
        {
            if (currentInspection == null) return;

            SchedulerStorage appStorage = new SchedulerStorage();
            // Registers InspectionID as a custom appointment field, which the CustomFields
            // assignment below uses.
            appStorage.Appointments.CustomFieldMappings.Add(new AppointmentCustomFieldMapping("InspectionID", "InspectionID"));

            Appointment apt = appStorage.CreateAppointment(AppointmentType.Normal);
            // Without a scheduled start the appointment starts now; without a due date its end
            // keeps the default the storage gave it.
            apt.Start = currentInspection.ScheduledStartDate.HasValue
                            ? currentInspection.ScheduledStartDate.Value
                            : DateTime.Now;
            if (currentInspection.ScheduledDueDate != null)
            {
                apt.End = currentInspection.ScheduledDueDate.Value;
            }
            apt.CustomFields["InspectionID"] = currentInspection.ID;
           
            // A SchedulerControl over the temporary storage is created only to construct the form,
            // which the using block disposes.
            using (InspectionCustomEventForm form = new InspectionCustomEventForm(new SchedulerControl(appStorage), apt, true))
            {
                form.OpenCustomRecurrentForm(currentInspection);
                form.Close();
            }
        }

        internal override void RemoveAsset()
        {
            // Unlinks the stored asset from each selected inspection rather than deleting the
            // inspections.
            base.RemoveAsset();
            if (gridView.SelectedRowsCount > 0)
            {
                var message = string.Format("Are you sure to remove current asset from all selected inspections record(s)?");
                if (XtraMessageBox.Show(this, message, "Confirm remove asset", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            List<Inspection> selectedInspections = gridView.GetSelectedRows().Select(index => gridView.GetRow(index)).OfType<Inspection>().ToList();

            using (var uow = new UnitOfWork())
            {
                foreach (var selectedInspection in selectedInspections)
                {
                    var inspection = uow.GetObjectByKey<Inspection>(selectedInspection.Oid);   
                    if (inspection != null)
                    {
                        // A link matches only when both its asset's UniqueID and AssetCategory
                        // equal the values stored by the last asset load.
                        var asset = inspection.Assets.FirstOrDefault(a => a.Assets.UniqueID == _assetUniqueId && a.Assets.AssetCategory == _assetCategory);
                        if (asset != null)
                        {
                            // The link is removed from the collection it references and from the
                            // fetched inspection's collection before the link object itself is
                            // deleted.
                            asset.Inspections.Assets.Remove(asset);
                            inspection.Assets.Remove(asset);
                            asset.Delete();
                        }
                    }
                }

                // One commit saves every unlink, then the grid's collection is reloaded so
                // inspections no longer tied to the asset drop out.
                uow.CommitTransaction();
                _xpCollection.Reload();
            }
        }

        #endregion
    }
}
