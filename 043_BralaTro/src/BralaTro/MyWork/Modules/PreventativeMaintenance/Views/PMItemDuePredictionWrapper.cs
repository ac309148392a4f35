/*
 * Builds a prediction row for one preventive maintenance item, deciding whether it falls due first
 * by meter or by calendar. The constructor that takes a Status projects the meter due reading to a
 * date and keeps the earlier of that date and the base wrapper's DateNextDue. The other
 * constructor uses the calendar date only. Both results are fixed at construction, and the other
 * properties derive from them or from PmItem on each read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssociatedAssets.Helper;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using MyData.Data;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    public class PMItemDuePredictionWrapper : PreventativeMaintenanceItemWrapper
    {
        private readonly string _measurementType;
        private readonly DateTime? _dueDate;
        private readonly Status _status;
        private readonly IEnumerable<DataRow> _assetAssociationsDataRows;
        private readonly IAsset _asset;

        public string ProgramName { get { return PmItem.PMProgram.Name; } }

        public string Type { get { return _measurementType; } }

        public DateTime? DueDate { get { return _dueDate; } }

        /// <summary>
        /// Null when no due date was chosen; otherwise the due date is compared with the current
        /// local time including the hour, so an item due today becomes overdue once that moment
        /// passes.
        /// </summary>
        public bool? IsOverDue { get { return DueDate == null ? (bool?) null : (DueDate.Value < DateTime.Now); } }

        public double? EstimatedQuantity { get { return PmItem.PMProgram.EstimateQuantity; } }
        
        /// <summary>
        /// Meter units left until the next due reading, clamped at zero: next due 1500 with current
        /// 1600 gives 0, not -100.
        /// </summary>
        public int? MeterToPM { get { return MeterCurrent == null || MeterNextDue == null ? (int?) null : (MeterNextDue < MeterCurrent ? 0 : (MeterNextDue - MeterCurrent)); } }
        
        public double? AvgPerDay { get { return _status?.MeterPerDay; } }
        
        public int? CurrentWorkTicket { get { return PmItem.CurrentWorkTicket == null ? (int?) null : PmItem.CurrentWorkTicket.ID; } }


        public bool HaveAssetAssociation
        {
            get
            {
                // The sequence is not null-checked here, so callers must supply one; a row matches
                // when the asset is either its parent or its child.
                return _assetAssociationsDataRows.Cast<AssetAssociationDataSet.SubAssetsRow>().Any(
                    row => (row.parentUniqueID == _asset.UniqueId || row.childUniqueID == _asset.UniqueId));
            }
        }

        public PMItemDuePredictionWrapper(IPreventativeMaintenanceItem pmItem, IAsset asset, Status status, IEnumerable<DataRow> assetAssociationsDataRows, IDatabaseService databaseService, int meterCurrent)
            : base(pmItem, asset, databaseService, meterCurrent)
        {
            _status = status;
            _asset = asset;
            _assetAssociationsDataRows = assetAssociationsDataRows;
            DateTime? dateDueByMeter = null;
            // The due date by meter is MaxMeterDate plus (MeterNextDue - MaxMeter) / MeterPerDay
            // days; last read 1000, due at 1500, 50 per day gives 10 days after that reading. A
            // zero rate leaves it null.
            if(status != null && status.MaxMeterDate != null && status.MeterPerDay != null && (status.MeterPerDay.Value != 0 || null == status.MeterPerDay) && MeterNextDue != null && status.MaxMeter != null)
                dateDueByMeter = ((DateTime)status.MaxMeterDate).AddDays((MeterNextDue.Value - status.MaxMeter.Value) / status.MeterPerDay.Value);
            if (dateDueByMeter != null && DateNextDue != null)
            {
                // The earlier date wins; on an exact tie the day-based date is kept.
                if (dateDueByMeter < DateNextDue)
                {
                    _measurementType = "Meter";
                    _dueDate = dateDueByMeter;
                }
                else
                {
                    _measurementType = "Day";
                    _dueDate = DateNextDue;
                }
            }
            else if (dateDueByMeter != null)
            {
                _measurementType = "Meter";
                _dueDate = dateDueByMeter;
            }
            else if (DateNextDue != null)
            {
                _measurementType = "Day";
                _dueDate = DateNextDue;
            }
        }

        /// <summary>
        /// Without a Status no meter projection exists, so AvgPerDay stays null; if DateNextDue is
        /// also null, Type and DueDate remain null.
        /// </summary>
        public PMItemDuePredictionWrapper(IPreventativeMaintenanceItem pmItem, IAsset asset, IDatabaseService databaseService, int meterCurrent, IEnumerable<DataRow> assetAssociationsDataRows)
            : base(pmItem, asset, databaseService, meterCurrent)
        {
            _asset = asset;
            _assetAssociationsDataRows = assetAssociationsDataRows;
            if (DateNextDue != null)
            {
                _measurementType = "Day";
                _dueDate = DateNextDue;
            }
        }
    }
}
