/*
 * Builds an asset lookup keyed by uniqueID, turns preventative maintenance item wrappers into view
 * rows split by measure type, and queries programs and items through the entity manager.
 * GetAssetLookupTable stores the association rows it receives in a static field, and both Add
 * methods later pass that field to every row they build. Calling them before any lookup has been
 * built passes null. The Add methods pair a meter row with a day row for the same item so each can
 * reach the other. Child programs are found by recursing over the dependency link, and one unit is
 * passed to every query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Data;
using MyData.Metadata;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using MyData.MyWork.Modules.PreventativeMaintenance.Views;
using DevExpress.Data.Filtering;

namespace MyData.MyWork.Modules.PreventativeMaintenance
{
    public class PreventativeMaintenanceHelper
    {
        /// <summary>
        /// Shared by all callers and replaced on each GetAssetLookupTable call, so rows built
        /// afterwards see only the most recent set.
        /// </summary>
        private static IEnumerable<DataRow> _assetAssociationsDataRows;
        public static IDictionary<int, IAsset> GetAssetLookupTable(IAssetCategoryMetadata metadata, IDatabaseService IDatabaseService, IEnumerable<DataRow> assetAssociationsDataRows)
        {


            var dataTable = metadata.DataMetadata.ToDataTable();
            // Set before FillDataTable so the flag is already on the table while the loader fills
            // it.
            dataTable.ExtendedProperties["SuspendCalculations"] = true;

            _assetAssociationsDataRows = assetAssociationsDataRows;
            var loader = new CysalixDataTableHelper(dataTable, DataMetadata.IsPersistantColumn, IDatabaseService);
            loader.FillDataTable();
            // Each row becomes an asset under the category identifier, keyed by its uniqueID. For
            // example, rows with uniqueID 7 and 9 give keys 7 and 9. Two rows with the same
            // uniqueID make ToDictionary throw.
            return dataTable.AsEnumerable().ToDictionary(r => DataSetHelper.GetPropertyValue<int>(r, "uniqueID"), r => MyData.Components.Asset.Create(metadata.Identifier, r));
        }

        /// <summary>
        /// Adds up to two rows to the binding source, meter first, then day. A program with both
        /// intervals gives two rows that point at each other. With one interval the row's pair is
        /// null, and with neither nothing is added. Only the meter row gets a status; rows are
        /// dated today.
        /// </summary>
        public static void AddPreventativeMaintenanceItemWrapperItem(BindingSource bindingSource, PreventativeMaintenanceItemWrapper item, string categoryDisplayName = null)
        {
            PMItemSplitViewWrapper meterChildItem = null;
            PMItemSplitViewWrapper dayChildItem = null;

            if (item.PmItem.PMProgram.MeterInterval != null)
            {
                var status = StatusHelper.GetStatus(item.DatabaseService, item.PmItem.UniqueID, item.PmItem.AssetCategory);
                meterChildItem = new PMItemSplitViewWrapper(item, PMItemSplitViewWrapper.MeasureType.Meter, DateTime.Today, categoryDisplayName, status, _assetAssociationsDataRows);
            }

            if (item.PmItem.PMProgram.DaysInterval != null)
            {
                dayChildItem = new PMItemSplitViewWrapper(item, PMItemSplitViewWrapper.MeasureType.Day, DateTime.Today, categoryDisplayName, null, _assetAssociationsDataRows);
            }

            if (meterChildItem != null)
            {
                // Linked before adding, so the pair is already set when the binding source
                // receives the row.
                meterChildItem.SplitViewWrapperPair = dayChildItem;
                bindingSource.Add(meterChildItem);
            }

            if (dayChildItem != null)
            {
                dayChildItem.SplitViewWrapperPair = meterChildItem;
                bindingSource.Add(dayChildItem);
            }
        }

        /// <summary>
        /// Builds rows as above but against the caller's date, and adds only rows that report
        /// overdue. A row still keeps its pair even when that partner was not overdue and was left
        /// out of the list.
        /// </summary>
        public static void AddPreventativeMaintenanceOverdueItemWrapperItem(IList<PMItemSplitViewWrapper> list, PreventativeMaintenanceItemWrapper item, DateTime date, string categoryDisplayName = null)
        {
            PMItemSplitViewWrapper meterChildItem = null;
            PMItemSplitViewWrapper dayChildItem = null;

            if (item.PmItem.PMProgram.MeterInterval != null)
            {
                var status = StatusHelper.GetStatus(item.DatabaseService, item.PmItem.UniqueID, item.PmItem.AssetCategory);

                meterChildItem = new PMItemSplitViewWrapper(item, PMItemSplitViewWrapper.MeasureType.Meter, date, categoryDisplayName, status, _assetAssociationsDataRows);
            }

            if (item.PmItem.PMProgram.DaysInterval != null)
            {
                dayChildItem = new PMItemSplitViewWrapper(item, PMItemSplitViewWrapper.MeasureType.Day, date, categoryDisplayName, null, _assetAssociationsDataRows);
            }

            if (meterChildItem != null)
            {
                meterChildItem.SplitViewWrapperPair = dayChildItem;
                if (meterChildItem.IsOverDue)
                    list.Add(meterChildItem);
            }

            if (dayChildItem != null)
            {
                dayChildItem.SplitViewWrapperPair = meterChildItem;
                if (dayChildItem.IsOverDue)
                    list.Add(dayChildItem);
            }

        }

        /// <summary>
        /// Returns the items whose current work ticket has the given ticket's Oid, read through a
        /// new persistence manager created for this call.
        /// </summary>
        internal static IEnumerable<IPreventativeMaintenanceItem> GetLinkedPreventativeMaitenance(WorkOrder workTicket)
        {
            var unit = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.CreatePersistenceManager();
            var critera = CriteriaOperator.Parse("CurrentWorkTicket.Oid = ?", workTicket.Oid);
            return PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceItem>(unit, critera);
        }

        /// <summary>
        /// The ? placeholders take groupType and assetCategory as parameters. A new unit is created
        /// only when none is passed.
        /// </summary>
        public static IEnumerable<IPreventativeMaintenanceProgram> GetPreventativeMaintenanceProgramByGroupTypeAndCategory(string groupType, string assetCategory, IDisposable unit = null)
        {
            unit = unit ?? PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.CreatePersistenceManager();
            var critera = CriteriaOperator.Parse("GroupType = ? AND AssetCategory = ?", groupType, assetCategory);
            return PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceProgram>(unit, critera);
        }

        /// <summary>
        /// Gathers every descendant program of the item's program. Each is then queried for items
        /// with the same UniqueID and AssetCategory, so only items for the same asset are returned.
        /// All queries share one unit.
        /// </summary>
        public static IEnumerable<IPreventativeMaintenanceItem> GetDependedChildrenPMItem(IPreventativeMaintenanceItem pmItem,
            IDisposable unit = null)
        {
            unit = unit ?? PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.CreatePersistenceManager();

            var pms = GetChildrenPrograms(pmItem.PMProgram, unit);

            var returnPMItems = new List<IPreventativeMaintenanceItem>();

            foreach (var program in pms)
            {
                var critera = CriteriaOperator.Parse("PMProgram = ? AND UniqueID = ? AND AssetCategory = ?", program, pmItem.UniqueID, pmItem.AssetCategory);
                returnPMItems.AddRange(PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceItem>(unit, critera));
            }

            return returnPMItems;
        }
        /// <summary>
        /// Depth-first. The direct children are added first, then each child's own descendants are
        /// appended. If A has children B and C and B has child D, the result is B, C, D. The unit
        /// is passed down so every level queries through it.
        /// </summary>
        public static IEnumerable<IPreventativeMaintenanceProgram> GetChildrenPrograms(IPreventativeMaintenanceProgram pm, IDisposable unit = null)
        {
            unit = unit ?? PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.CreatePersistenceManager();

            var returnPms = new List<IPreventativeMaintenanceProgram>();

            var critera = CriteriaOperator.Parse("DependedPmProgram = ?", pm);

            var childrenPMs = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjects<IPreventativeMaintenanceProgram>(unit, critera);

            if (childrenPMs.Any())
            {
                returnPms.AddRange(childrenPMs);

                foreach (var program in childrenPMs)
                {
                    returnPms.AddRange(GetChildrenPrograms(program, unit));
                }
            }

            return returnPms;
        }
    }

}
