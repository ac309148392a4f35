/*
 * Pairs a preventative maintenance item with a fleet asset and extends that pairing into a
 * due-prediction row. The fleet wrapper passes the item, asset, database service and current meter
 * to its base and keeps the asset to expose its ID. The prediction wrapper projects a meter-based
 * due date from the status's latest meter reading and daily rate, compares it with the date-based
 * due date, and keeps the earlier one along with which measure produced it. It also checks the
 * supplied association rows for links to the asset.
 */
using System;
using System.Data;
using System.Linq;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Data;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using MyData.MyWork.Modules.PreventativeMaintenance.Views;
using Cysalix.Data.Database;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;

namespace MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance
{
    [HasSelfValidation]
    public class PreventativeMaintenanceFleetItemWrapper : PreventativeMaintenanceItemWrapper
    {
        readonly IFleetAsset _fleetAsset;

        public PreventativeMaintenanceFleetItemWrapper(IPreventativeMaintenanceItem pmItem, IFleetAsset asset, IDatabaseService databaseService, int meterCurrent)
            : base(pmItem, asset, databaseService, meterCurrent)
        {
            _fleetAsset = asset;
        }

        public IFleetAsset FleetAsset
        {
            get { return _fleetAsset; }
        }

        public string AssetID
        {
            get { return _fleetAsset.AssetID; }
        }
    }

    public class PMItemDuePredictionFleetWrapper : PreventativeMaintenanceFleetItemWrapper
    {
        public string ProgramName
        {
            get { return PmItem.PMProgram.Name; }
        }

        public const string METER = "Meter";
        public const string DAY = "Day";

        readonly string _measurementType;
        public string Type
        {
            get
            {
                return _measurementType;
            }
        }


        readonly DateTime? _dueDate;
        public DateTime? DueDate
        {
            get { return _dueDate; }
        }

        /// <summary>
        /// Null when neither measure gave a due date; otherwise compared against the current local
        /// time, including time of day.
        /// </summary>
        public bool? IsOverDue
        {
            get
            {
                if (DueDate == null)
                    return null;
                return DueDate < DateTime.Now;
            }
        }

        public double? EstimatedQuantity
        {
            get { return PmItem.PMProgram.EstimateQuantity; }
        }

        /// <summary>
        /// Clamped at zero once the next-due reading is passed: with next due 5,000, a current
        /// reading of 5,200 gives 0 and 4,800 gives 200; null if either reading is missing.
        /// </summary>
        public int? MeterToPM
        {
            get
            {
                if (MeterCurrent.HasValue && MeterNextDue.HasValue)
                    if (MeterNextDue < MeterCurrent)
                        return 0;
                    else
                        return MeterNextDue - MeterCurrent;
                else
                    return null;
            }
        }

        readonly Status _status;
        public double? AvgPerDay
        {
            // Null whenever no status was supplied, which is always the case with the second
            // constructor.
            get { return _status == null ? (double?)null : _status.MeterPerDay; }
        }

        public int? CurrentWorkTicket
        {
            get { return PmItem.CurrentWorkTicket == null ? (int?)null : PmItem.CurrentWorkTicket.ID; }
        }

        /// <summary>
        /// Casts each supplied row to SubAssetsRow, so every row must be of that type, and is true
        /// when the asset appears as parent or child in any row.
        /// </summary>
        public bool HaveAssetAssociation
        {
            get
            {
                return _assetAssociationsDataRows.Cast<AssetAssociationDataSet.SubAssetsRow>()
                    .Any(row => row.parentUniqueID == _fleetAsset.UniqueId || row.childUniqueID == _fleetAsset.UniqueId);
            }
        }

        readonly IFleetAsset _fleetAsset;
        readonly System.Collections.Generic.IEnumerable<DataRow> _assetAssociationsDataRows;

        public PMItemDuePredictionFleetWrapper(IPreventativeMaintenanceItem pmItem, IFleetAsset asset, Status status, System.Collections.Generic.IEnumerable<DataRow> assetAssociationsDataRows, IDatabaseService databaseService, int meterCurrent)
            : base(pmItem, asset, databaseService, meterCurrent)
        {
            _status = status;
            _fleetAsset = asset;
            _assetAssociationsDataRows = assetAssociationsDataRows;

            DateTime? dueDateByMeter = null;
            // A zero daily rate is excluded so the division below never divides by zero; any
            // missing input leaves the meter-based date null.
            if (status != null && status.MaxMeterDate != null && status.MeterPerDay != null && (status.MeterPerDay != 0 || status.MeterPerDay == null) && MeterNextDue != null && status.MaxMeter != null)
            {
                // Projects forward from the date of the latest reading: last reading 10,000, next
                // due at 10,600, 50 per day gives 12 days after MaxMeterDate; a next-due value
                // below the last reading yields a date before it.
                dueDateByMeter = status.MaxMeterDate.Value.AddDays(((double)MeterNextDue.Value - (double)status.MaxMeter.Value)/status.MeterPerDay.Value);
            }

            // The earlier of the two dates wins; on an exact tie the day-based date is kept
            // because the comparison is strict.
            if (dueDateByMeter != null && DateNextDue != null)
            {
                if (dueDateByMeter < DateNextDue.Value)
                {
                    _measurementType = METER;
                    _dueDate = dueDateByMeter;
                }
                else
                {
                    _measurementType = DAY;
                    _dueDate = DateNextDue;
                }
            }
            else if (dueDateByMeter != null)
            {
                _measurementType = METER;
                _dueDate = dueDateByMeter;
            }
            else if (DateNextDue != null)
            {
                _measurementType = DAY;
                _dueDate = DateNextDue;
            }
        }

        /// <summary>
        /// Without a status no meter projection is possible, so only the date-based due date is
        /// used; if that is also null, Type and DueDate stay null.
        /// </summary>
        public PMItemDuePredictionFleetWrapper(IPreventativeMaintenanceItem pmItem, IFleetAsset asset, IDatabaseService databaseService, int meterCurrent, System.Collections.Generic.IEnumerable<DataRow> assetAssociationsDataRows)
            : base(pmItem, asset, databaseService, meterCurrent)
        {
            _fleetAsset = asset;
            _assetAssociationsDataRows = assetAssociationsDataRows;

            if (DateNextDue != null)
            {
                _measurementType = DAY;
                _dueDate = DateNextDue;
            }
        }
    }
}
