/*
 * Collects a summary for one asset, identified by category and unique ID: open work orders,
 * current meter reading and daily rate, the next preventative maintenance due by meter and by
 * date, the estimated replacement date, the warranty finish date, and parts linked to open
 * preventative maintenance work items. The constructor only stores the keys and looks up shared
 * managers. Nothing is loaded until LoadData fetches the asset row and fills each group through
 * private Set methods that write the fields the properties read. Set LinkedWorkOrderID before
 * LoadData for it to affect the work-order count and the parts search. UpdateStatus later
 * refreshes only the meter figures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Security;
using MyData.Data;
using MyData.FleetAndPlantManagement.Modules;
using MyData.FleetAndPlantManagement.Modules.Parts.Entity;
using MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance;
using MyData.FleetAndPlantManagement.PreventativeMaintenance;
using MyData.FleetAndPlantManagement.Reports;
using MyData.FleetAndPlantManagement.Reports.OpenServiceWorkItemPartReport;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Entity.Xpo;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using MyData.Util;

namespace MyData.FleetAndPlantManagement.Views
{
    public class FleetAggregateInfoDataWrapper
    {
        /// <summary>
        /// Column in the asset's data row that holds the warranty finish date.
        /// </summary>
        private const string WAR_FINISH = "warFinish";

        private readonly AccessControlManager _accessControlManager;
        private readonly FleetAndPlantManager _fleetAndPlantManager;
        private readonly IDatabaseService _databaseService;
        private readonly string _assetCategory;
        private readonly int _uniqueId;
        /// <summary>
        /// Created once per instance and passed to GetObjects in SetPM, so every PM query made by
        /// this instance goes through the same unit.
        /// </summary>
        private readonly IDisposable _unit = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.CreatePersistenceManager();

        /// <summary>
        /// Filled by SetCurrentMeterReading, and read by NextDueMeterDateEst for MaxMeterDate.
        /// </summary>
        private Status _fleetStatus;

        /// <summary>
        /// Set only through the write-only LinkedWorkOrderID. When it is set,
        /// SetNoOfOutstandingWorkOrders leaves this work order out of the count and SetFleetPats
        /// adds a condition that matches only this work order.
        /// </summary>
        private Guid? _linkedWorkOrderId;
        public string AssetCategory
        {
            get
            {
                return _assetCategory;
            }
        }
        public int UniqueID
        {
            get
            {
                return _uniqueId;
            }
        }
        public Guid? LinkedWorkOrderID
        {
            set { _linkedWorkOrderId = value; }
        }

        /// <summary>
        /// Both managers are found by component name with an "as" cast, so either one is null if
        /// the component is missing or has another type. Any later use of it then fails.
        /// </summary>
        public FleetAggregateInfoDataWrapper(string assetCategory, int uniqueId, IDatabaseService databaseService)
        {
            _databaseService = databaseService;
            _accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            _fleetAndPlantManager = AppToolKit.GetInstance().GetComponent("MyData.FleetAndPlantManagement.FleetAndPlantManager") as FleetAndPlantManager;
            _assetCategory = assetCategory;
            _uniqueId = uniqueId;
        }

        #region WorkOrder

        /// <summary>
        /// May hold -1, which the CurrentMeterReading getter reports as null.
        /// </summary>
        private double? _currentMeterReading;

        private double? _avgMeterPerDay;
        /// <summary>
        /// Wrapper with the lowest MeterNextDue among programs that have a meter interval; picked
        /// in SetPM.
        /// </summary>
        private PreventativeMaintenanceFleetItemWrapper _nextPmItemMeter;
        /// <summary>
        /// Wrapper with the earliest DateNextDue among programs that have a days interval; picked
        /// in SetPM.
        /// </summary>
        private PreventativeMaintenanceFleetItemWrapper _nextPmItemDay;
        private FleetReplacementProgramReportItemWrapper _replacementReportItem;

        private XPCollection<WorkOrder> _workOrders;
        /// <summary>
        /// Filled by a helper in SetPM; how much it grows per item drives _outStandingPmCount.
        /// </summary>
        private IList<PMItemSplitViewFleetWrapper> _outStandingPmSplitItems;

        /// <summary>
        /// Counts PM items that added at least one entry to _outStandingPmSplitItems, not the
        /// number of entries.
        /// </summary>
        private int _outStandingPmCount;

        public double? CurrentMeterReading
        {
            get
            {
                // Treats -1 as no reading, so callers never see the -1.
                return _currentMeterReading == -1 ? null : _currentMeterReading;
            }
        }

        public double? AvgMeterPerDay
        {
            get
            {
                return _avgMeterPerDay;
            }
        }

        public int NoOfOutstandingPM
        {
            get
            {
                return _outStandingPmCount;
            }
        }

        public double? NextDueMeter
        {
            get
            {
                // Widens the wrapper's int? to double?, with null when there is no meter-based
                // item or it has no next-due value.
                int? meterNextDue = _nextPmItemMeter == null ? null : _nextPmItemMeter.MeterNextDue;
                return meterNextDue == null ? null : (double?)meterNextDue;
            }
        }

        public string NextDueMeterProgramName
        {
            get { return _nextPmItemMeter == null ? null : _nextPmItemMeter.PmItem.PMProgram.Name; }
        }

        public string NextDueMeterProgramCode
        {
            get { return _nextPmItemMeter == null ? null : _nextPmItemMeter.PmItem.PMProgram.Code; }
        }

        public DateTime? NextDueMeterDateEst
        {
            get
            {
                // Every input must be present. CurrentMeterReading is null both when there is no
                // status and when the stored reading is -1, so either case gives no estimate.
                if (_fleetStatus != null &&
                    _fleetStatus.MaxMeterDate != null &&
                    AvgMeterPerDay != null &&
                    NextDueMeter != null && CurrentMeterReading != null &&
                    AvgMeterPerDay != 0)
                {
                    // Days ahead = (next due - current) / rate. For example, (12000 - 11500) / 50
                    // = 10 days after MaxMeterDate. A zero rate gives no estimate and returns
                    // null. A next-due value below the current reading gives a
                    // date before MaxMeterDate.
                    return _fleetStatus.MaxMeterDate.Value.AddDays(((double)NextDueMeter - (double)CurrentMeterReading) / (double)AvgMeterPerDay);
                }

                return null;
            }
        }

        public DateTime? NextDueDay
        {
            // Null until SetPM finds a date-based item with a next-due date.
            get { return _nextPmItemDay == null ? null : _nextPmItemDay.DateNextDue; }
        }

        public string NextDueDayProgramName
        {
            get { return _nextPmItemDay == null ? null : _nextPmItemDay.PmItem.PMProgram.Name; }
        }

        public string NextDueDayProgramCode
        {
            get { return _nextPmItemDay == null ? null : _nextPmItemDay.PmItem.PMProgram.Code; }
        }

        public DateTime? NextReplacementDate
        {
            // Null when SetEstReplacementDate found no replacement row.
            get { return _replacementReportItem == null ? null : _replacementReportItem.replacementDate; }
        }

        public int NoOfOutstandingWorkTickets
        {
            // Zero before LoadData, and also when LoadData stopped because it did not find exactly
            // one asset row.
            get { return _workOrders == null ? 0 : _workOrders.Count; }
        }
        
        #endregion

        #region Warranty

        private DateTime? _warrantyFinishDate;

        public DateTime? WarrantyFinishDate
        {
            get { return _warrantyFinishDate; }
        }
        #endregion

        #region Parts

        /// <summary>
        /// The single asset row found by LoadData. SetPM uses it to build FleetAsset, and
        /// SetEstReplacementDate and SetWarrantyExpireDate read it.
        /// </summary>
        private DataRow _dataRow;
        /// <summary>
        /// Number of distinct PartItem objects across all matching fleet parts.
        /// </summary>
        private int _partsRequired;
        /// <summary>
        /// One entry for each pair of a fleet part and a work item that matches it, so one part
        /// item can appear several times. PartsRequired counts each part item once.
        /// </summary>
        private List<OpenServiceWorkItemReportItem> _partsList;
        
        public int PartsRequired
        {
            get { return _partsRequired; }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so LoadData or a later SetFleetPats call changes
        /// what callers hold. It is null before LoadData.
        /// </summary>
        public IList<OpenServiceWorkItemReportItem> PartsList
        {
            get { return _partsList; }
        }

        #endregion

        /// <summary>
        /// Order matters: _dataRow must be set before SetPM, SetEstReplacementDate and
        /// SetWarrantyExpireDate, which all read it. Every step after the row check is skipped when
        /// the lookup does not return exactly one row.
        /// </summary>
        public void LoadData()
        {
            DatabaseRepository databaseRepository = new DatabaseRepository(_fleetAndPlantManager.MetaData.DataMetadata, _databaseService);

            // The where clause is built as text, for example "uniqueID = 42" when _uniqueId is 42.
            DataTable dataTable = databaseRepository.GetRows(new WherePackage(string.Format("{0} = {1}", "uniqueID", _uniqueId)), null);

            // Created before the row check so PartsList is an empty list, not null, even on an
            // early return.
            this._partsList = new List<OpenServiceWorkItemReportItem>();

            // With zero rows or more than one row, the method returns and every other summary
            // field keeps its earlier value.
            if (dataTable.Rows.Count != 1)
                return;

            _dataRow = dataTable.Rows[0];

            this.SetNoOfOutstandingWorkOrders();
            this.SetCurrentMeterReading();

            // Next-due PM values and the outstanding PM count are computed only for users with
            // read access to programmed maintenance; otherwise they keep their defaults of null
            // and zero.
            if (_accessControlManager.CurrentUser.CheckPermission("StrategicMaintenancePlanning", MyData.Components.ApplicationCustomization.ApplicationIdentities.ProgrammedMaintenanceDescriptor.Identifier, AccessRight.Read))
                this.SetPM();

            this.SetEstReplacementDate();
            this.SetWarrantyExpireDate();

            this.SetFleetPats();

        }

        private void SetNoOfOutstandingWorkOrders()
        {
            // A new unit of work on each call; the work-order collection is bound to it.
            UnitOfWork uow = new UnitOfWork();

            CriteriaOperator criteriaParams;
            // With a linked work order, the criteria add Oid != linked ID, so an open linked order
            // is not counted as outstanding.
            if (_linkedWorkOrderId != null)
            {
                criteriaParams = CriteriaOperator.Parse("IsCompleted = ? AND Asset.AssetCategory = ? AND Asset.UniqueID = ? AND Oid != ?", false, _assetCategory, _uniqueId, _linkedWorkOrderId);
            }
            else
            {
                criteriaParams = CriteriaOperator.Parse("IsCompleted = ? AND Asset.AssetCategory = ? AND Asset.UniqueID = ?", false, _assetCategory, _uniqueId);
            }

            _workOrders = new XPCollection<WorkOrder>(uow, criteriaParams);
        }

        private void SetCurrentMeterReading()
        {
            // When no status is found, the meter reading and daily rate are not reset and keep
            // their previous values.
            _fleetStatus = FleetStatusHelper.GetFleetStatus(_databaseService, _uniqueId);

            if (_fleetStatus != null)
            {
                _currentMeterReading = _fleetStatus.MaxMeter == null ? null : (double?)_fleetStatus.MaxMeter;
                _avgMeterPerDay = _fleetStatus.MeterPerDay;
            }
        }

        private void SetPM()
        {
            CriteriaOperator pmCriteria = CriteriaOperator.Parse("AssetCategory = ? AND UniqueID = ?", _assetCategory, _uniqueId);
            IEnumerable<IPreventativeMaintenanceItem> pmItems = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceItem>(_unit, pmCriteria);

            // Rebuilt on each call, so the growth check below starts from an empty list.
            _outStandingPmSplitItems = new List<PMItemSplitViewFleetWrapper>();

            _outStandingPmCount = 0;

            // Starts at zero because the list was just created.
            int lastCount = _outStandingPmSplitItems.Count;
            // The maximum values act as "nothing found yet", so the first real value always wins.
            // The strict < keeps the earlier item on a tie.
            int dueMeter = Int32.MaxValue;
            DateTime dueDate = DateTime.MaxValue;

            foreach (IPreventativeMaintenanceItem item in pmItems)
            {
                // Maximum meter read separately for each item, using the item's own UniqueID, and
                // passed to the wrapper.
                int maxMeter = FleetStatusHelper.GetMaxMeterByFleetID(_databaseService, item.UniqueID);

                PreventativeMaintenanceFleetItemWrapper wrapper = new PreventativeMaintenanceFleetItemWrapper(item, new FleetAsset(_dataRow), _databaseService, maxMeter);

                // Only programs with a meter interval take part in the meter comparison. For
                // example, items due at 12000 and then 11800 leave dueMeter at 11800 and that
                // item's wrapper.
                if (wrapper.PmItem.PMProgram.MeterInterval != null)
                {
                    if (wrapper.MeterNextDue != null && wrapper.MeterNextDue < dueMeter)
                    {
                        dueMeter = (int)wrapper.MeterNextDue;
                        _nextPmItemMeter = wrapper;
                    }
                }

                // The same selection by date, for programs with a days interval; one item can win
                // both comparisons.
                if (wrapper.PmItem.PMProgram.DaysInterval != null)
                {
                    if (wrapper.DateNextDue != null && wrapper.DateNextDue < dueDate)
                    {
                        dueDate = (DateTime)wrapper.DateNextDue;
                        _nextPmItemDay = wrapper;
                    }
                }

                // The helper may add zero, one or more entries for this wrapper.
                PreventativeMaintenanceHelper.AddPreventativeMaintenanceOverdueFleetItemWrapperItem(_outStandingPmSplitItems, wrapper);


                // Growth since the last item means this item is outstanding. If the list goes from
                // 2 to 4, the count still rises by one and lastCount becomes 4.
                if (_outStandingPmSplitItems.Count > lastCount)
                {
                    _outStandingPmCount++;
                    lastCount = _outStandingPmSplitItems.Count;
                }
            }
        }

        private void SetFleetPats()
        {
            // Clears the list first, so entries from an earlier call do not remain.
            _partsList.Clear();

            UnitOfWork uow = new UnitOfWork();

            // The parameterless GroupOperator joins its operands with AND, so a work item must
            // meet every condition added below.
            GroupOperator childGroupOperator = new GroupOperator();
            // The category is the literal "Fleet", not _assetCategory, while the asset ID below
            // comes from _uniqueId.
            CriteriaOperator workItemSearchDefect = CriteriaOperator.Parse("WorkOrder.Asset.AssetCategory = ?", "Fleet");

            // With a linked work order, the search matches only that work order's work items.
            if (_linkedWorkOrderId != null)
            {
                CriteriaOperator isOpenedWorkOrder = CriteriaOperator.Parse("WorkOrder.Oid = ?", _linkedWorkOrderId);
                childGroupOperator.Operands.Add(isOpenedWorkOrder);
            }

            CriteriaOperator workItemSearchGroup = CriteriaOperator.Parse("WorkOrder.Asset.UniqueID = ? ", _uniqueId);
            // Only work items that are not yet completed.
            CriteriaOperator workItemSearchDescription = CriteriaOperator.Parse("IsCompleted = ?", false);
            // Only work orders whose checklist is named "Preventative Maintenance".
            CriteriaOperator workItemSearchChecklist = CriteriaOperator.Parse("WorkOrder.Checklist.Name = ?", "Preventative Maintenance");

            childGroupOperator.Operands.Add(workItemSearchDefect);
            childGroupOperator.Operands.Add(workItemSearchGroup);
            childGroupOperator.Operands.Add(workItemSearchDescription);
            childGroupOperator.Operands.Add(workItemSearchChecklist);

            var searchResult = new XPCollection<WorkItem>(uow, childGroupOperator);

            // With no work items, _partsRequired keeps its earlier value, which is 0 on a first
            // load.
            if (searchResult.Count == 0)
                return;

            _partsRequired = 0;

            // Tracks part items already counted, using List.Contains, so each one adds to
            // _partsRequired once.
            List<PartItem> tempList = new List<PartItem>();

            foreach (WorkItem wi in searchResult)
            {
                // The program is found by a name equal to the work item's defect name. FindObject
                // returns null when nothing matches, and the check below then skips the work item.
                CriteriaOperator pmparams = CriteriaOperator.Parse("Name = ?", wi.DefectItem.DefectName);
                PreventativeMaintenanceProgram pmProg = uow.FindObject<PreventativeMaintenanceProgram>(pmparams);

                // Work items with no matching program, or whose program has no PMType, add no
                // parts.
                if (pmProg != null && pmProg.PMType != null)
                {

                    GroupOperator premetedCriteria = new GroupOperator();
                    // Fleet parts that belong to this asset, found by parentName and parentID.
                    CriteriaOperator groupName = CriteriaOperator.Parse("parentName = ? and parentID = ?", _assetCategory, _uniqueId);
                    // Also requires the boolean column named after the program's PM type to be
                    // true.
                    CriteriaOperator programCriteria = getPMCriteriaOperator((PMType)pmProg.PMType);

                    premetedCriteria.Operands.Add(groupName);
                    premetedCriteria.Operands.Add(programCriteria);

                    var presmentedParts = new XPCollection<FleetPart>(uow, premetedCriteria);

                    // For example, two work items whose programs both include part A add two
                    // PartsList entries but raise PartsRequired by only one.
                    foreach (FleetPart fp in presmentedParts)
                    {
                        if (!(tempList.Contains(fp.PartItem)))
                        {
                            _partsRequired++;
                            tempList.Add(fp.PartItem);
                        }

                        _partsList.Add
                        (
                            new OpenServiceWorkItemReportItem
                            (
                                wi,
                                fp,
                                _fleetAndPlantManager.MetaData,
                                _databaseService
                            )
                        );
                    }


                }
            }
        }


        private CriteriaOperator getPMCriteriaOperator(PMType pmType)
        {
            // The enum value's name is used as a column name, so each PMType member needs a
            // boolean column of that name on the part record.
            return CriteriaOperator.Parse(string.Format("{0} = true", pmType.ToString()));
        }

        private void SetEstReplacementDate()
        {
            // Returns the replacement-program row for this asset, or null when there is none.
            DataRow fleetReplacementRow =
                FleetReplacementProgramReportHelper.GetReportDataByFleetUniqueID(_uniqueId, _databaseService);

            // Without a row, _replacementReportItem stays null and NextReplacementDate returns
            // null.
            if (fleetReplacementRow != null)
            {
                _replacementReportItem =
                    new FleetReplacementProgramReportItemWrapper(_dataRow, fleetReplacementRow, true);
            }

        }

        private void SetWarrantyExpireDate()
        {
            // The null check means the warranty date stays null when no asset row was loaded.
            if (_dataRow != null)
                _warrantyFinishDate = MDUtilities.ConvertToDateTime
                    (
                        _dataRow[WAR_FINISH],
                        null
                    );
        }

        internal void UpdateStatus()
        {
            // Updates the status list presenter for this asset and calls AddNew on it, then reads
            // the meter status again. Next-due PM values, work orders and parts are not
            // recomputed.
            _fleetAndPlantManager.StatuslistViewPresenter.UpdateRelationship(_assetCategory, _uniqueId);
            _fleetAndPlantManager.StatuslistViewPresenter.AddNew();

            SetCurrentMeterReading();
        }
    }
}
