using System;
using Cysalix.Data.Database;
using MyData.Data;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    /// <summary>
    /// A PM item on its asset with the asset's current meter: what was last done, what the asset
    /// stands at now, and when the item falls due next (the last done value plus the program's
    /// interval, by meter and by days).
    /// </summary>
    public class PreventativeMaintenanceItemWrapper
    {
        private readonly IPreventativeMaintenanceItem _pmItem;
        private readonly IAsset _asset;
        private readonly int _meterCurrent;
        private readonly IDatabaseService _databaseService;

        public PreventativeMaintenanceItemWrapper(IPreventativeMaintenanceItem pmItem, IAsset asset, IDatabaseService databaseService, int meterCurrent)
        {
            _pmItem = pmItem;
            _asset = asset;
            _databaseService = databaseService;
            _meterCurrent = meterCurrent;
        }

        public IPreventativeMaintenanceItem PmItem { get { return _pmItem; } }

        public IAsset Asset { get { return _asset; } }

        public IDatabaseService DatabaseService { get { return _databaseService; } }

        public int? MeterLastDone
        {
            get { return _pmItem.MeterLastDone; }
            set { _pmItem.MeterLastDone = value; }
        }

        public int? MeterCurrent { get { return _meterCurrent; } }

        public int? MeterNextDue
        {
            get { return MeterLastDone == null || _pmItem.PMProgram.MeterInterval == null ? (int?)null : MeterLastDone + _pmItem.PMProgram.MeterInterval; }
        }

        public DateTime? DateLastDone
        {
            get { return _pmItem.DateLastDone; }
            set { _pmItem.DateLastDone = value; }
        }

        public DateTime DateCurrent { get { return DateTime.Today; } }

        public DateTime? DateNextDue
        {
            get { return DateLastDone == null || _pmItem.PMProgram.DaysInterval == null ? (DateTime?)null : DateLastDone.Value.AddDays(_pmItem.PMProgram.DaysInterval.Value); }
        }
    }
}
