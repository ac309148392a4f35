/*
 * Runs a capital works operation on one asset. It loads the asset row by uniqueID, shows an edit
 * dialog and then an audit dialog, and on confirmation writes the proposed values back to the
 * asset. Applying the change archives the asset at a "before" timestamp, saves the row with audit
 * values, archives it again at the operation timestamp, and then either creates a new treatment
 * row or updates the one picked through ShowTreatmentSelection. Two fields carry state between
 * calls: _currentUniqueId, set by the dialog ApplyCapWork, and _selectedExistingTreatment, set
 * only by ShowTreatmentSelection. RevertTreatment needs that selection, and it rolls back archives
 * and the treatment record.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls.AuditControl;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AuditControl;
using MyData.Components.CapitalWork.Model;
using MyData.Components.Contact;
using MyData.Components.TreatmentSelection;
using MyData.Components.Security;
using MyData.Data;
using MyData.Components.Services;
using MyData.Util;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace MyData.Components.CapitalWork
{
    /// <summary>
    /// Presenter that holds per-operation state, so one instance tracks one asset and one treatment
    /// selection at a time.
    /// </summary>
    public class CapitalWorkRecordPresenter : ICapitalWorkRecordPresenter
    {
        private readonly IDataManager _treatmentDataManager;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly ArchiveHelperFactory _archiveHelperFactory;
        private readonly DatabaseRepositoryFactory _databaseRepositoryFactory;
        private readonly IMessageService _messageService;
        private readonly IDatabaseService _databaseService;
        /// <summary>
        /// Set on each dialog ApplyCapWork call and reused by ShowTreatmentSelection and
        /// RevertTreatment; it stays 0 until the first call.
        /// </summary>
        private int _currentUniqueId;
        /// <summary>
        /// Built from the loaded asset row; its ProposedAssetRow carries the edited values that are
        /// later copied onto the asset.
        /// </summary>
        private CapitalWorkRecord _currentCapitalWorkRecord;
        /// <summary>
        /// Null means the next apply creates a new treatment; otherwise that treatment is updated.
        /// Only ShowTreatmentSelection assigns it, so ApplyCapWork does not clear it.
        /// </summary>
        private ITreatmentSelectionRecord _selectedExistingTreatment;
        private readonly IAccessControlManager _accessControlManager;

        /// <summary>
        /// Stores the injected collaborators without checking any of them for null.
        /// </summary>
        public CapitalWorkRecordPresenter(IAssetCategoryMetadata assetCategoryMetadata, IDataManager treatmentManager, ArchiveHelperFactory archiveHelperFactory, DatabaseRepositoryFactory databaseRepositoryFactory, IMessageService messageService, IDatabaseService databaseService, IAccessControlManager accessControlManager)
        {
            _treatmentDataManager = treatmentManager;
            _archiveHelperFactory = archiveHelperFactory;
            _databaseRepositoryFactory = databaseRepositoryFactory;
            _messageService = messageService;
            _assetCategoryMetadata = assetCategoryMetadata;
            _databaseService = databaseService;
            _accessControlManager = accessControlManager;
        }

        /// <summary>
        /// Returns true only when the asset row exists and the user confirms both the capital works
        /// dialog and the audit dialog; every other path returns false without saving.
        /// </summary>
        public bool ApplyCapWork(IWin32Window parentForm, int uniqueId, ValuationComponentDescriptor[] validComponents)
        {
            bool result = false;
            _currentUniqueId = uniqueId;
            AssetDatabaseRepository assetRepository = new AssetDatabaseRepository(_assetCategoryMetadata, _databaseService);
            // The id is formatted straight into the filter text, e.g. uniqueId 42 gives "uniqueID
            // = 42".
            string whereString = string.Format("{0} = {1}", "uniqueID", uniqueId);
            var dataTable = assetRepository.GetRows(new WherePackage(whereString));
            // If no row matches, no dialog is shown and the method returns false.
            if (dataTable.Rows.Count > 0)
            {
                var assetRow = dataTable.Rows[0];
                _currentCapitalWorkRecord = new CapitalWorkRecord(assetRow, _assetCategoryMetadata);
                // The view receives this presenter, so it can call back into it while the dialog
                // is open.
                using (CapitalWorkRecordView view = new CapitalWorkRecordView(this, _assetCategoryMetadata, _treatmentDataManager.Repository.Metadata, _currentCapitalWorkRecord, validComponents, _messageService))
                {
                    // The dialog blocks until closed; only an OK result continues to the audit
                    // step.
                    DialogResult dialogResult = view.ShowDialog(parentForm);

                    if (dialogResult == DialogResult.OK)
                    {
                        //Audit control data

                        // create control presenter for data entry control
                        ICysalixAuditPopupViewPresenter auditPopupControlPresenter = new CysalixAuditPopupViewPresenter(
                            _assetCategoryMetadata, assetRow, _accessControlManager);

                        // show data entry user control in a dialog
                        DialogResult auditDialogResult = auditPopupControlPresenter.LoadAuditDialog(parentForm,
                            Cysalix.Controls.AuditControl.OperationType.CapitalWorks);

                        // Cancelling the audit dialog discards the edits, because nothing has been
                        // written to the asset or the database yet.
                        if (auditDialogResult == DialogResult.OK)
                        {
                            // Stamps the treatment date into the component's valuation date column
                            // on the proposed row.
                            DataSetHelper.SetPropertyValue(_currentCapitalWorkRecord.ProposedAssetRow, _currentCapitalWorkRecord.Component.ValuationDate, _currentCapitalWorkRecord.TreatmentDate);
                            // Update Capital Expenditure
                            double currentCapEx = DataSetHelper.GetPropertyValue(_currentCapitalWorkRecord.ProposedAssetRow, _currentCapitalWorkRecord.Component.CapitalExpenditure, 0.0);
                            // Adds the record's total to the existing capital expenditure,
                            // treating a missing value as 0.0; e.g. existing 1000 plus TotalCapEx
                            // 250 stores 1250.
                            DataSetHelper.SetPropertyValue(_currentCapitalWorkRecord.ProposedAssetRow, _currentCapitalWorkRecord.Component.CapitalExpenditure, _currentCapitalWorkRecord.TotalCapEx + currentCapEx);
                         
                            // Passes the original asset row, which the overload overwrites with
                            // the proposed values before saving.
                            ApplyCapWork(_currentCapitalWorkRecord, assetRow, _currentCapitalWorkRecord.ProposedAssetRow, auditPopupControlPresenter.ControlPresenter.AuditViewModel);
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Persists a confirmed capital work: the record must have a component, the row must belong
        /// to this category, and the record must report IsValid, otherwise ArgumentException is
        /// thrown before anything changes.
        /// </summary>
        public void ApplyCapWork(CapitalWorkRecord capitalWorkRecordObj, DataRow assetRow, DataRow proposedRow, IAuditViewModel auditData)
        {
            if (capitalWorkRecordObj == null || capitalWorkRecordObj.Component == null)
            {
                throw new ArgumentException("Invalid capital work record", "capitalWorkRecordObj");
            }

            if (!_assetCategoryMetadata.DataMetadata.IsInstance(assetRow))
            {
                throw new ArgumentException("Asset record must be instance of the given category metadata", "assetRow");
            }

            if (!capitalWorkRecordObj.IsValid)
            {
                throw new ArgumentException("Data is invalid", "capitalWorkRecordObj");
            }

            //Apply changes to the assetRow.   
            assetRow.ItemArray = proposedRow.ItemArray;
                       
            // The calculator derives a "before" time and an operation time from one clock reading,
            // so the two archive snapshots sort in a fixed order around the change.
            var calculator = new SQLTimeStampMillisecondCalculator();
            DateTime currentTimestamp = DateTime.Now;
            BeforeAfterTimes beforeAndAfterTimestamp = calculator.GetBeforeAndAfterTimestamp(currentTimestamp);

            var treatmentBeforeTimeStamp = beforeAndAfterTimestamp.Before;
            // This operation time is kept on the record and later written to the treatment row as
            // _capWorksOperationalTimeStamp.
            var TreatmentActionTimestamp = calculator.GetBeforeAndAfterTimestamp(currentTimestamp).OperationTimestamp;
            capitalWorkRecordObj.OperationalTimeStamp = TreatmentActionTimestamp;

            // The first snapshot is taken before the repository save below writes the edited row.
            var archiveHelper = _archiveHelperFactory.Create(_assetCategoryMetadata, _databaseService);
            var uniqueId = DataSetHelper.GetPropertyValue<int>(assetRow, "uniqueID");

            // Archives only this asset at the "before" time; the preview must be committed, or no
            // archive is stored.
            using (var archiveFromState = archiveHelper.Archive(new[] { uniqueId }, treatmentBeforeTimeStamp, true))
            using (var archivePreview = archiveFromState.CreatePreview())
            {
                archivePreview.Commit();
            }

            // The repository is built from the category's data metadata and saves only the one
            // edited row.
            var assetRepository = _databaseRepositoryFactory.Create(_assetCategoryMetadata.DataMetadata, _databaseService);
            AuditHelper.UpdateAuditValues(assetRow, auditData);
            // The audit values from the audit dialog are put on the row first, so they are saved
            // together with the proposed values.
            assetRepository.Save(new[] { assetRow });

            // This connection is passed down to the treatment save, where it is used to evaluate
            // the asset as of the treatment date.
            using (var dbConnection = _databaseService.CreateConnection())
            {
                //Archive the asset for the treatment action timestamp
                archiveHelper = _archiveHelperFactory.Create(_assetCategoryMetadata, _databaseService);
                // The second snapshot records the state just after the save, at the operation
                // timestamp.
                using (var archiveFromState = archiveHelper.Archive(new[] { uniqueId }, TreatmentActionTimestamp, true))
                using (var archivePreview = archiveFromState.CreatePreview())
                {
                    archivePreview.Commit();
                }
            
                // Create or update the treatment record
                var treatmentRow = CreateTreatmentRowWithDefaultAssetValue(assetRow);
                // With no existing treatment picked, a new treatment row linked to the asset is
                // inserted; otherwise the picked treatment is overwritten.
                if (_selectedExistingTreatment == null)
                {
                    CreateTreatment(capitalWorkRecordObj, treatmentRow, dbConnection);
                }
                else
                {
                    UpdateTreatment(capitalWorkRecordObj, dbConnection);
                }
            }
        }

        /// <summary>
        /// Undoes the selected treatment. It requires a selection with a TreatmentID, a treatment
        /// in the same financial year, and no later treatment in that list.
        /// </summary>
        public void RevertTreatment(CapitalWorkRecord capitalWorkRecordObj, DbConnection connection)
        {
            if (_selectedExistingTreatment == null || string.IsNullOrEmpty(_selectedExistingTreatment.TreatmentID))
            {
                throw new Exception("Treatment not selected.");
            }

            // Lists the treatments for the current asset around the record's treatment date, with
            // zero cost; the list is used only for the two checks below.
            var treatmentSelectPresenter = new TreatmentSelectionPresenter(_treatmentDataManager.Repository, _assetCategoryMetadata.Identifier, _currentUniqueId, capitalWorkRecordObj.TreatmentDate, decimal.Zero, _databaseService, _messageService);
            var treatments = treatmentSelectPresenter.GeTreatmentSelectionRecords();

            //Validate selected treatment is for selected financial year
            if (treatments.Count(t => t.TreatmentID == _selectedExistingTreatment.TreatmentID) <= 0)
            {
                throw new Exception("Treatment record not found in current finacial year.");
            }

            //Revert only the last treatment for the selected financial year
            if (treatments.Any(treatment => Convert.ToInt32(treatment.TreatmentID) > Convert.ToInt32(_selectedExistingTreatment.TreatmentID)))
            {
                // IDs are compared as integers; e.g. if 12 is selected and 15 is listed, the
                // revert is refused until 15 is reverted.
                throw new Exception("Last treatment should revert first.");
            }

            //Get Last Treament Archive
            var archiveHelper = new ArchiveHelper(_assetCategoryMetadata, _databaseService);
            // Sorting newest first lets the loop walk back in time from the latest archive.
            var archives = archiveHelper.GetArchives(_currentUniqueId, connection).DefaultView;
            archives.Sort = string.Format("{0} desc", "_Timestamp");
            var archivesTable = archives.ToTable();

            DataRow archiveRow = null;
            // Deletes every archive at or after the treatment's timestamp and stops at the first
            // older one, which becomes the restore point; e.g. archives at 10:05, 10:00 and 9:00
            // with a treatment at 10:00 delete the first two and restore 9:00.
            foreach (DataRow item in archivesTable.Rows)
            {
                DateTime timeStamp = Convert.ToDateTime(item["_Timestamp"]);
                if (timeStamp >= _selectedExistingTreatment.Timestamp)
                {
                    archiveHelper.DeleteArchive(_currentUniqueId, timeStamp);
                }
                else
                {
                    archiveRow = item;
                    break;
                }
            }

            // If no older archive exists, the newer archives have already been deleted when this
            // exception is thrown.
            if (archiveRow == null)
            {
                throw new Exception("Couldn't revert the treatment.");
            }

            //Restore Archive
            var restoreTimestamp = Convert.ToDateTime(archiveRow["_Timestamp"]);
            // The archived values are written back to the asset, and that archive entry is then
            // removed as well.
            archiveHelper.RestoreArchive(_currentUniqueId, restoreTimestamp, archiveRow);
            // remove markers
            archiveHelper.DeleteArchive(_currentUniqueId, restoreTimestamp);

            // Delete last treatment
            _treatmentDataManager.DeleteCurrent();
        }

        /// <summary>
        /// The row is filled before it is handed to the data manager, so the saved record already
        /// holds the capital values.
        /// </summary>
        private void CreateTreatment(CapitalWorkRecord capitalWorkRecordObj, DataRow treatmentRow, DbConnection connection)
        {
            SaveTreatmentData(capitalWorkRecordObj, treatmentRow, connection);
            _treatmentDataManager.AddNewAndSetToCurrent(treatmentRow);
            _treatmentDataManager.SaveCurrent();
        }
                
        /// <summary>
        /// Builds a new, unsaved treatment row in a fresh table, linked to the asset through
        /// parentID and the category table name in parentName.
        /// </summary>
        private DataRow CreateTreatmentRowWithDefaultAssetValue(DataRow assetRow)
        {
            var treatmentTable = _treatmentDataManager.Repository.Metadata.ToDataTable();
            var parentUnqiueId = DataSetHelper.GetPropertyValue<int>(assetRow, "uniqueID");
            var treatmentRow = treatmentTable.NewRow();
            DataSetHelper.SetPropertyValue(treatmentRow, "parentID", parentUnqiueId);
            DataSetHelper.SetPropertyValue(treatmentRow, "parentName", _assetCategoryMetadata.DataMetadata.TableName);
            // The row is added to its table, because a detached row would not be treated as a new
            // record when it is saved.
            treatmentTable.Rows.Add(treatmentRow);

            return treatmentRow;
        }

        /// <summary>
        /// Reloads the selected treatment by its numeric ID and rewrites its values; if the data
        /// manager, its repository or the row is missing, nothing is saved and no error is raised.
        /// </summary>
        private void UpdateTreatment(CapitalWorkRecord capitalWorkRecordObj, DbConnection connection)
        {
            if (_treatmentDataManager != null && _treatmentDataManager.Repository != null)
            {
                var repository = _treatmentDataManager.Repository;
                string whereString = string.Format("{0} = {1}", "uniqueID", Convert.ToInt32(_selectedExistingTreatment.TreatmentID));
                using (var dataTable = repository.GetRows(new WherePackage(whereString)))
                {
                    if (dataTable != null && dataTable.Rows.Count>0)
                    {
                        SaveTreatmentData(capitalWorkRecordObj, dataTable.Rows[0], connection);
                        repository.Save(dataTable);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the calculated capital figures and descriptive fields onto a treatment row; the
        /// caller saves it.
        /// </summary>
        private void SaveTreatmentData(CapitalWorkRecord capitalWorkRecordObj, DataRow treatmentRow, DbConnection connection)
        {
            // The user name falls back from the contact's full name to the login username, and
            // stays empty if no user is available.
            var currentUser = string.Empty;
            var accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as IAccessControlManager;

            if (accessControlManager != null && accessControlManager.CurrentUser != null)
            {
                if (!string.IsNullOrWhiteSpace(accessControlManager.CurrentUser.ContactID))
                {
                    var currentUserContact = MyDataContactLocator.Instance.FindRecordById(accessControlManager.CurrentUser.ContactID);
                    currentUser = currentUserContact.FullName;
                }

                if (string.IsNullOrEmpty(currentUser))
                {
                    currentUser = accessControlManager.CurrentUser.Username;
                }
            }

            // The disposal uses the written-down value; the RV disposal is stored separately as
            // capitalDisposal.
            var capitalDisposal = capitalWorkRecordObj.DisposalWDV;
            // Adjustment is the RV change not explained by additions and disposals; e.g. proposed
            // 1200, as-of 1000, addition 300 and disposal 50 give 1200 - 1000 - (300 - 50) = -50.
            var capitalAdjustment = capitalWorkRecordObj.ProposedRV - capitalWorkRecordObj.AsOfTreatmentDate_RV - (capitalWorkRecordObj.CapitalAddition - capitalWorkRecordObj.DisposalRV);
            // Same idea for the written-down value; e.g. new WDV 900, as-of 700, addition 300 and
            // disposal 40 give 900 - 700 - 300 + 40 = -60.
            var capitalWDVAdjustment = getNewWDV_AsOfTreatmentDate(capitalWorkRecordObj.ProposedAssetRow, capitalWorkRecordObj.Component, capitalWorkRecordObj.TreatmentDate, connection) - capitalWorkRecordObj.AsOfTreatmentDate_WDV 
                                       - capitalWorkRecordObj.CapitalAddition + capitalDisposal;

            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentComment", string.Format("Treatment applied on {0}-[{1}] by User [{2}].", _assetCategoryMetadata.UIMetadata.DisplayName, capitalWorkRecordObj.AssetID, currentUser));
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentCost", capitalWorkRecordObj.TotalCapEx);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalAddition", capitalWorkRecordObj.CapitalAddition);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalDisposal", capitalWorkRecordObj.DisposalRV);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalAdjustment", capitalAdjustment);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalWDVAddition", capitalWorkRecordObj.CapitalAddition);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalWDVDisposal", capitalDisposal);
            DataSetHelper.SetPropertyValue(treatmentRow, "capitalWDVAdjustment", capitalWDVAdjustment);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentDate", capitalWorkRecordObj.TreatmentDate);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentJobNo", capitalWorkRecordObj.TreatmentJobNo);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentName", capitalWorkRecordObj.TreatmentName);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentComponentName", capitalWorkRecordObj.ComponentName);
            DataSetHelper.SetPropertyValue(treatmentRow, "treatmentType", capitalWorkRecordObj.TreatmentType);
            // Flags the treatment as produced by capital works, with the operation timestamp below
            // tying it to the matching archive.
            DataSetHelper.SetPropertyValue(treatmentRow, "triggeredByCapWorks", true);
            DataSetHelper.SetPropertyValue(treatmentRow, "_capWorksOperationalTimeStamp", capitalWorkRecordObj.OperationalTimeStamp);
        }

        /// <summary>
        /// Evaluates a copy of the proposed row as of the treatment date and returns the
        /// component's WDV, defaulting to 0.0, so the source row itself is not changed.
        /// </summary>
        private double getNewWDV_AsOfTreatmentDate(DataRow sourceRow, ValuationComponentDescriptor component, DateTime treatmentDate, DbConnection connection)
        {
            using (DataTable table = _assetCategoryMetadata.DataMetadata.ToDataTable())
            {
                DataRow row = table.NewRow();
                object[] itemArray = new Object[table.Columns.Count];
                // The buffer is sized to the table's columns; CopyTo throws if the source row has
                // more values than that.
                sourceRow.ItemArray.CopyTo(itemArray, 0);
                row.ItemArray = itemArray;
                table.Rows.Add(row);

                // EvaluateTo recalculates the copied row's values as of the treatment date, using
                // the caller's connection.
                AssetDataRowHelper.EvaluateTo(row, _assetCategoryMetadata, treatmentDate, connection);
                var NewWDV_AsOfTreatmentDate = DataSetHelper.GetPropertyValue(row, component.WDV, 0.0);
                return NewWDV_AsOfTreatmentDate;
            }
        }

        /// <summary>
        /// Shows the treatment picker for the asset in _currentUniqueId. OK stores the chosen
        /// treatment for the next apply or revert; any other result clears the selection, so the
        /// next apply creates a new treatment.
        /// </summary>
        public ITreatmentSelectionRecord ShowTreatmentSelection(IWin32Window parentForm, string parentCategoryIdentifier, DateTime? treatmentDate, decimal treatmentCost)
        {
            TreatmentSelectionPresenter treatmentSelectionPresenter = new TreatmentSelectionPresenter(_treatmentDataManager.Repository, parentCategoryIdentifier, _currentUniqueId, treatmentDate, treatmentCost, _databaseService, _messageService);
            DialogResult result = treatmentSelectionPresenter.ShowTreatmentSelectionView(parentForm);
            _selectedExistingTreatment = result == DialogResult.OK ? treatmentSelectionPresenter.SelectedTreatment : null;
            return _selectedExistingTreatment;
        }
    }
}
