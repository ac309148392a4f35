/*
 * Lists the archived treatments of one parent asset and reverts the selected one. The constructor
 * loads records matching the parent id and category identifier into a binding list, and
 * CreateTreatmentSelectionRecord reloads that list. Setting SelectedTreatment moves the data
 * manager's current record to that treatment's id, and RevertTreatment then deletes that record.
 * Before the delete, RevertTreatment checks that the treatment lies in the current financial year
 * and is the newest one. It then deletes every archive at or after the treatment's timestamp and
 * restores the newest older archive. ShowTreatmentSelectionView opens a modal view bound to this
 * presenter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using System.Linq;
using MyData.Components.Security;
using MyData.Components.Services;
using System.ComponentModel;
using MyData.Components.TreatmentSelection;
using MyData.Components.ValuationPeriod;
using MyData.Data;

namespace MyData.Components.TreatmentList
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Cysalix.Common.Util;
    using Cysalix.Data.Database;
    using AssetRegister;
    using AssetRegister.Data.Metadata;
    using Security;
    using Services;
    using TreatmentSelection;

    /// <summary>
    ///   Presenter class of the ItreatmentListViewPresenter interface.
    /// </summary>
    public class TreatmentListViewPresenter : ITreatmentListViewPresenter
    {
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        private readonly DatabaseRepository _treatmentRepository;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly string _parentCategoryIdentifier;
        private readonly int _parentUniqueId;
        private readonly IAccessControlManager _accessControlManager;
        private readonly IDataManager _dataManager;
        private readonly ValuationComponentDescriptor[] _components;
        private BindingList<TreatmentSelectionRecord> _model;
        private ITreatmentSelectionRecord _selectedTreatment;

        public TreatmentListViewPresenter(DatabaseRepository repository,
            IAssetCategoryMetadata assetCategoryMetadata,
            int uniqueId,
            IDatabaseService databaseService,
            IMessageService messageService, IAccessControlManager accessControlManager, 
            ValuationComponentDescriptor[] components, IDataManager dataManager)
        {
            // Assigning null through the setter skips the data manager call, so this works even
            // though _dataManager is only assigned further down.
            SelectedTreatment = null;
            _treatmentRepository = repository;
            _assetCategoryMetadata = assetCategoryMetadata;
            // The metadata must not be null; its Identifier becomes the parentName filter in every
            // treatment query this presenter runs.
            _parentCategoryIdentifier = _assetCategoryMetadata.Identifier;
            _parentUniqueId = uniqueId;
            _databaseService = databaseService;
            _messageService = messageService;
            _accessControlManager = accessControlManager;
            _dataManager = dataManager;
            _components = components;
            // This loads from the database at construction, so the repository, identifier, parent
            // id and database service fields must all be assigned before this line.
            _model = new BindingList<TreatmentSelectionRecord>(GeTreatmentSelectionRecords());
        }

        /// <summary>
        /// Returns an empty list, never null, when there is no repository or parent identifier.
        /// Each matching row becomes a record only when its archival timestamp does not read back
        /// as DateTime.MinValue, so rows without one are left out of the list.
        /// </summary>
        public IList<TreatmentSelectionRecord> GeTreatmentSelectionRecords()
        {
            var records = new List<TreatmentSelectionRecord>();

            if (_treatmentRepository != null && !string.IsNullOrEmpty(_parentCategoryIdentifier))
            {
                string whereClause;
                Dictionary<string, object> fillers;
                                if (string.IsNullOrEmpty(_parentUniqueId.ToString()) == false)
                {
                    whereClause = string.Format(" parentID = @parentUniqueId and parentName = @parentCategoryIdentifier ");


                    // The parent id and category identifier go in as named parameters matching the
                    // placeholders in the where clause, not as text joined into it.
                    fillers = new Dictionary<string, object> { { "@parentUniqueId", _parentUniqueId }, { "@parentCategoryIdentifier", _parentCategoryIdentifier } };

                    // The connection is disposed when the using block ends, including when GetRows
                    // throws.
                    using (var dbConnection = _databaseService.CreateConnection())
                    {
                        dbConnection.Open();

                        var treatments = _treatmentRepository.GetRows(new WherePackage(whereClause, fillers), dbConnection);

                        if (treatments != null)
                        {
                            foreach (var drTreatment in treatments.Rows.Cast<DataRow>())
                            {
                                var treatmentSelectionRecord = new TreatmentSelectionRecord()
                                                                {
                                                                    TreatmentID = drTreatment["uniqueID"].ToString(),
                                                                    ProgramName = DataSetHelper.GetPropertyValue<string>(drTreatment, "ProgramName"),
                                                                    TreatmentName = DataSetHelper.GetPropertyValue<string>(drTreatment, "treatmentName"), 
                                                                    TreatmentType = DataSetHelper.GetPropertyValue<string>(drTreatment, "treatmentType"),
                                                                    ActualTreatmentCost = DataSetHelper.GetPropertyValue<decimal>(drTreatment, "treatmentCost"),
                                                                    JobNumber = DataSetHelper.GetPropertyValue<string>(drTreatment, "treatmentJobNo"),
                                                                    DateBuilt = DataSetHelper.GetPropertyValue<DateTime>(drTreatment, "dateBuilt")
                                                                };
                                DateTime? treatmentDate;
                                // A treatment date that reads back as DateTime.MinValue is stored
                                // as null, and RevertTreatment refuses to revert such a record.
                                treatmentDate = DataSetHelper.GetPropertyValue<DateTime>(drTreatment, "treatmentDate");
                                if (treatmentDate == DateTime.MinValue)
                                {
                                    treatmentDate = null;
                                }

                                treatmentSelectionRecord.TreatementDate = treatmentDate;

                                // This timestamp is what RevertTreatment compares with each
                                // archive's _Timestamp to decide which archives to drop and which
                                // to restore.
                                var archivalTimestamp = DataSetHelper.GetPropertyValue<DateTime>(drTreatment, "_capWorksOperationalTimeStamp");
                                if (archivalTimestamp != DateTime.MinValue)
                                {
                                    treatmentSelectionRecord.Timestamp = archivalTimestamp;
                                    records.Add(treatmentSelectionRecord);
                                }
                            }
                        }
                    }
                }
            }
            return records;
        }


        public void RevertTreatment()
        {
            // A treatment must be selected, and the data manager must have a current record, which
            // the SelectedTreatment setter provides.
            if (_selectedTreatment == null || string.IsNullOrEmpty(_selectedTreatment.TreatmentID) || _dataManager.CurrentRecord == null)
            {
                throw new Exception("Treatment not selected.");
            }
            
            // The records are re-queried here rather than taken from Model, so the
            // newest-treatment check sees the database as it is now.
            var records = GeTreatmentSelectionRecords();

            if (_selectedTreatment.TreatementDate == DateTime.MinValue || _selectedTreatment.TreatementDate == null)
            {
                throw new Exception("Couldn't revert the treatment.");
            }

            if (_selectedTreatment.TreatementDate != null)
            {
                var date = _selectedTreatment.TreatementDate.Value;
                // The date must fall within the start and end dates FinancialYearHelper gives for
                // the current financial year; otherwise the revert stops before any archive is
                // touched.
                if (!DateTimeHelper.IsBetween(date, FinancialYearHelper.Instance.GetFinancialYearStartDate(FinancialYearHelper.Instance
                    .CurrentFinancialYear),
                    FinancialYearHelper.Instance.GetFinancialYearEndDate(FinancialYearHelper.Instance
                        .CurrentFinancialYear), true, true))
                {
                    throw new Exception("Treatment record not found in current finacial year.");
                }
            }

            // Only the treatment with the highest numeric id can be reverted. For example, with
            // ids 12 and 15 stored, selecting 12 throws here. Ids that are not numeric make
            // Convert.ToInt32 throw.
            if (records.Any(treatment => Convert.ToInt32(treatment.TreatmentID) > Convert.ToInt32(_selectedTreatment.TreatmentID)))
            {
                throw new Exception("Last treatment should revert first.");
            }

            var archiveHelper = new ArchiveHelper(_assetCategoryMetadata, _databaseService);
            using (var dbConnection = _databaseService.CreateConnection())
            {
                dbConnection.Open();

                // This fetches every archive of the parent asset and orders them newest first by
                // _Timestamp, which the loop below depends on.
                var view = archiveHelper.GetArchives(_parentUniqueId, dbConnection).DefaultView;
                view.Sort = string.Format("{0} desc", "_Timestamp");
                var archiveTable = view.ToTable();

                // At least one archive must be strictly older than the treatment; otherwise there
                // is no earlier state to restore and nothing is deleted.
                if (!archiveTable.Rows.Cast<DataRow>().Any(r => Convert.ToDateTime(r["_Timestamp"]) < _selectedTreatment.Timestamp))
                {
                    throw new Exception("Couldn't revert the treatment.");
                }

                DataRow dtRowRevert = null;

                // Walks from newest to oldest, deleting each archive at or after the treatment
                // timestamp and stopping at the first older one. With archives at 10:00, 09:00 and
                // 08:00 and a treatment stamped 09:00, the 10:00 and 09:00 archives are deleted
                // and the 08:00 row is chosen.
                foreach (var row in archiveTable.Rows.Cast<DataRow>())
                {
                    var rowTimestamp = Convert.ToDateTime(row["_Timestamp"]);
                    if (rowTimestamp >= _selectedTreatment.Timestamp)
                    {
                        archiveHelper.DeleteArchive(_parentUniqueId, rowTimestamp);
                    }
                    else
                    {
                        dtRowRevert = row;
                        break;
                    }
                }

                // No archive older than the treatment exists, so there is no earlier state to go
                // back to.
                if (dtRowRevert == null)
                {
                    throw new Exception("Couldn't revert the treatment.");
                }

                var dt = DataSetHelper.GetPropertyValue<DateTime>(dtRowRevert, "_Timestamp");

                // The chosen archive is restored onto the parent asset first, and only then is
                // that archive itself deleted.
                archiveHelper.RestoreArchive(_parentUniqueId, dt, dtRowRevert);

                archiveHelper.DeleteArchive(_parentUniqueId, dt);

                // This removes the data manager's current record, which the SelectedTreatment
                // setter moved to the selected treatment's id.
                _dataManager.DeleteCurrent();

            }
        }

        /// <summary>
        /// CreateTreatmentSelectionRecord swaps in a new list, so a reference taken before a reload
        /// does not see the reloaded records.
        /// </summary>
        public BindingList<TreatmentSelectionRecord> Model
        {
            get { return _model; }
        }

        /// <summary>
        /// The dialog is modal and is disposed once it closes; its DialogResult is passed back to
        /// the caller.
        /// </summary>
        public DialogResult ShowTreatmentSelectionView(IWin32Window parentForm)
        {
            using (var treatmentSelectionWindow = new TreatmentListView(this))
            {
                return treatmentSelectionWindow.ShowDialog(parentForm);
            }
        }

        /// <summary>
        /// Both queries hit the database. If the second one finds no records, the model is left as
        /// the list built from the first query.
        /// </summary>
        public void CreateTreatmentSelectionRecord()
        {
            _model = new BindingList<TreatmentSelectionRecord>(GeTreatmentSelectionRecords());
            IList<TreatmentSelectionRecord> records = GeTreatmentSelectionRecords();
            if (records != null && records.Count > 0)
            {
                if (_model == null)
                {
                    _model = new BindingList<TreatmentSelectionRecord>(records);
                }
                else
                {
                    _model.Clear();
                    _model = new BindingList<TreatmentSelectionRecord>(records);
                }
            }
        }



        /// <summary>
        /// The setter parses TreatmentID with Int32.Parse, so an id that is not numeric throws
        /// FormatException after the field has already been set.
        /// </summary>
        public ITreatmentSelectionRecord SelectedTreatment
        {
            get { return _selectedTreatment; }
            set
            {
                _selectedTreatment = value;
                if (_selectedTreatment != null)
                {
                    _dataManager.SetCurrentTo(Int32.Parse(SelectedTreatment.TreatmentID));
                }
            }
        }

        /// <summary>
        /// Exposes the message service that was passed into the constructor.
        /// </summary>
        public IMessageService MessageService
        {
            get { return _messageService; }
        }
    }
}
