/*
 * Presents one preventive maintenance item as a row measured either by meter or by day, for a
 * split view. The constructor formats last-done, current, today and due values once and fixes the
 * overdue flag. The Meter branch projects today's reading from a Status sample that isValidStatus
 * accepts. The Day branch compares the update date with the next due date. Fields are set only in
 * the constructor, so a new update date or status needs a new wrapper; SplitViewWrapperPair is the
 * one settable link to another row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Data;
using System.Data;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views 
{
    using System;

    public class PMItemSplitViewWrapper
    {
        private readonly PreventativeMaintenanceItemWrapper _pmItemWrapper;
        private readonly IAsset _asset;
        private readonly MeasureType _measureType;
        private readonly string _measureTypeValue;
        private readonly string _lastDone;
        private readonly string _currentValue;
        private readonly string _todayValue;
        private readonly DateTime? _dayDueValue;
        private readonly int? _meterDueValue;
        private readonly bool _isOverDue;
        private readonly string _categoryDisplayName;
        private readonly IEnumerable<DataRow> _assetAssociationsDataRows;

        public PMItemSplitViewWrapper(PreventativeMaintenanceItemWrapper pmItemWrapper, MeasureType type, DateTime updateDate, string categoryDisplayName, Status status = null, IEnumerable<DataRow> assetAssociationsDataRows = null)
        {
            // Every later line dereferences the wrapper, so a null one is rejected before any
            // field is set.
            if (pmItemWrapper == null)
                throw new ArgumentException("pmItemWrapper - ERROR: 6C282625-A170-4ab0-9670-909C2CB1BA27",
                                            "pmItemWrapper");
            _categoryDisplayName = categoryDisplayName;
            _pmItemWrapper = pmItemWrapper;
            _asset = pmItemWrapper.Asset;
            _measureType = type;
            switch (type)
            {
                case MeasureType.Meter:
                    _measureTypeValue = "Meter";
                    // A Meter row whose program has no meter interval leaves every value null and
                    // IsOverDue false; a Day row without a days interval behaves the same way.
                    if (pmItemWrapper.PmItem.PMProgram.MeterInterval != null)
                    {
                        if (pmItemWrapper.MeterLastDone != null)
                            _lastDone = pmItemWrapper.MeterLastDone.Value.ToString();
                        if (pmItemWrapper.MeterCurrent != null)
                            _currentValue = pmItemWrapper.MeterCurrent.Value.ToString();
                        if (pmItemWrapper.MeterNextDue != null)
                        {
                            _meterDueValue = pmItemWrapper.MeterNextDue;
                            if (isValidStatus(status))
                            {
                                // Today's reading is extrapolated from the last sample as whole
                                // days since MaxMeterDate times MeterPerDay plus MaxMeter. For
                                // example, 1000 read 10 days earlier at 5 per day gives 1050,
                                // which is rounded to two decimals for display.
                                double todayValue = Double.Parse((((updateDate - status.MaxMeterDate)?.Days * status.MeterPerDay) + status.MaxMeter).ToString());
                                _todayValue = Math.Round(todayValue, 2).ToString();
                            }
                        }


                        // Overdue needs a projected value, so without a valid Status a meter row
                        // is never flagged. The projection is truncated to int before the
                        // comparison, so 1049.6 against a due reading of 1050 is not overdue,
                        // while 1050.2 is.
                        if (pmItemWrapper.MeterCurrent != null && pmItemWrapper.MeterNextDue != null && _todayValue != null)
                            _isOverDue = (int)Double.Parse(_todayValue) >= pmItemWrapper.MeterNextDue.Value;
                    }

                    break;
                case MeasureType.Day:
                    _measureTypeValue = "Day";
                    if (pmItemWrapper.PmItem.PMProgram.DaysInterval != null)
                    {
                        if (pmItemWrapper.DateLastDone != null)
                            _lastDone = pmItemWrapper.DateLastDone.Value.ToShortDateString();

                        // The current date is shown even when the next due date is missing;
                        // IsOverDue then stays false.
                        _currentValue = pmItemWrapper.DateCurrent.ToShortDateString();

                        if (pmItemWrapper.DateNextDue != null)
                            _dayDueValue = pmItemWrapper.DateNextDue;

                        if (pmItemWrapper.DateNextDue != null)
                        {
                            // Overdue starts at midnight after the due day: for an item due on the
                            // 10th at any hour, an update on the 10th is not overdue and one on
                            // the 11th is.
                            _isOverDue = updateDate >= pmItemWrapper.DateNextDue.Value.Date.AddDays(1);
                            _todayValue = updateDate.ToShortDateString();
                        }
                        
                    }

                    break;
            }
            _assetAssociationsDataRows = assetAssociationsDataRows;
        }

        /// <summary>
        /// All six sample values must be present, including the minimum reading and minimum date,
        /// which the projection itself does not read. A Status lacking any one of them leaves
        /// ValueOfToday null.
        /// </summary>
        private bool isValidStatus(Status status)
        {
            if (status == null) return false;
            if (status.MaxMeter == null) return false;
            if (status.MeterPerDay == null) return false;
            if (status.MinMeterDate == null) return false;
            if (status.MinMeter == null) return false;
            if (status.MaxMeterDate == null) return false;
            return true;
        }

        /// <summary>
        /// Kept out of data binding and property browsers so a bound grid does not show these
        /// members as columns.
        /// </summary>
        [Bindable(false)]
        [Browsable(false)]
        public PreventativeMaintenanceItemWrapper PmItemWrapper { get { return _pmItemWrapper; } }

        [Bindable(false)]
        [Browsable(false)]
        public PMItemSplitViewWrapper SplitViewWrapperPair { get; set; }

        public IAsset Asset { get { return _asset; } }

        [Bindable(false)]
        [Browsable(false)]
        public MeasureType MeasureTypeType { get { return _measureType; } }

        public string Type { get { return _measureTypeValue; } }

        public string LastDone { get { return _lastDone; } }

        public string CurrentValue { get { return _currentValue; } }

        public string ValueOfToday { get { return _todayValue; } }

        public DateTime? DayDueValue { get { return _dayDueValue; } }

        public int? MeterDueValue { get { return _meterDueValue; } }

        public bool IsOverDue { get { return _isOverDue; } }

        public string PMProgramName { get { return PmItemWrapper.PmItem.PMProgram.Name; } }

        public double? EstimatedQuantity { get { return PmItemWrapper.PmItem.PMProgram.EstimateQuantity; } }

        public int? CurrentWorkTicket
        {
            get { return PmItemWrapper.PmItem.CurrentWorkTicket == null ? (int?) null : PmItemWrapper.PmItem.CurrentWorkTicket.ID; }
        }

        public string AssetCategory { get { return _asset.AssetCategory; } }

        public string AssetCategoryDisplayName { get { return _categoryDisplayName; } }

        public enum MeasureType
        {
            Meter,
            Day
        }


        public bool HaveAssetAssociation
        {
            get
            {
                // A null association set, which is the constructor default, yields false instead
                // of throwing; otherwise a row matches when the asset is its parent or its child.
                return _assetAssociationsDataRows != null && _assetAssociationsDataRows.Cast<AssetAssociationDataSet.SubAssetsRow>().Any(
                    row => (row.parentUniqueID == _asset.UniqueId || row.childUniqueID == _asset.UniqueId));
            }
        }
    }
}
