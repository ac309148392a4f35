using System;
using System.Collections.Generic;
using System.Linq;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Data;
using MyData.FleetAndPlantManagement.Modules;
using MyData.FleetAndPlantManagement.Modules.PreventativeMaintenance;
using MyData.FleetAndPlantManagement.Reports;

namespace MyData.FleetAndPlantManagement
{
    /// <summary>
    /// The fleet variants of MyData.MyWork's PM helpers: the fleet units a PM screen lists, and the
    /// overdue rows of a fleet unit's PM item, its meter readings taken from FleetStatus.
    /// </summary>
    public static class PreventativeMaintenanceHelper
    {
        /// <summary>The register's visible fleet units by uniqueID.</summary>
        public static IDictionary<int, IFleetAsset> GetFleetAssetLookupTable(IAssetCategoryMetadata metadata, IDatabaseService databaseService)
        {
            return FleetReportHelper.GenerateFleetDataRowLookup(metadata.DataMetadata, databaseService).Values
                .Select(row => new FleetAsset(row)).ToDictionary(asset => asset.uniqueID, asset => (IFleetAsset)asset);
        }

        /// <summary>
        /// Adds the item's meter row and day row (as its program has a meter or a days interval) that
        /// are overdue on the date (today when none is given); each row is paired with the other.
        /// </summary>
        public static void AddPreventativeMaintenanceOverdueFleetItemWrapperItem(IList<PMItemSplitViewFleetWrapper> list,
            PreventativeMaintenanceFleetItemWrapper item, DateTime? date = null)
        {
            var reportDate = date ?? DateTime.Today;
            PMItemSplitViewFleetWrapper meterChildItem = null;
            PMItemSplitViewFleetWrapper dayChildItem = null;

            if (item.PmItem.PMProgram.MeterInterval != null)
            {
                var status = FleetStatusHelper.GetFleetStatus(item.DatabaseService, item.FleetAsset.UniqueId);
                meterChildItem = new PMItemSplitViewFleetWrapper(item, PMItemSplitViewFleetWrapper.MeasureType.Meter, reportDate,
                    item.FleetAsset.AssetCategory, status);
            }

            if (item.PmItem.PMProgram.DaysInterval != null)
            {
                dayChildItem = new PMItemSplitViewFleetWrapper(item, PMItemSplitViewFleetWrapper.MeasureType.Day, reportDate,
                    item.FleetAsset.AssetCategory);
            }

            if (meterChildItem != null)
            {
                meterChildItem.SplitViewWrapperPair = dayChildItem;
                if (meterChildItem.IsOverDue) list.Add(meterChildItem);
            }

            if (dayChildItem != null)
            {
                dayChildItem.SplitViewWrapperPair = meterChildItem;
                if (dayChildItem.IsOverDue) list.Add(dayChildItem);
            }
        }
    }
}
