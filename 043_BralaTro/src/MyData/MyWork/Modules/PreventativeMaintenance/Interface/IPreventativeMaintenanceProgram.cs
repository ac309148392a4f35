/*
 * Contract for a PM program: its name, group and asset category, the work activities or template
 * it applies, its meter and day intervals, an optional program it depends on, and the PM items it
 * holds.
 */
namespace MyData.MyWork.Modules.PreventativeMaintenance.Interface
{
    using System;
    using MyData.MyWork.Entity.XPO;
	using DevExpress.Xpo;
    using Cysalix.Common.Util;
    using System.ComponentModel;
    using System.Collections.Generic;


    public interface IPreventativeMaintenanceProgram
    {
        string Name { get; set; }
        string GroupType { get; set; }
        string AssetCategory { get; set; }
        #region work activity
        WorkActivity DefaultWorkActivity { get; set; }
        WorkActivity SafetyCheckWorkActivity { get; set; }
        WorkTicketTemplate Template { get; set; }
        #endregion

        #region schedule
        string Code { get; set; }
        string Description { get; set; }
        /// <summary>
        /// Both intervals are nullable, so either one can be left unset.
        /// </summary>
        int? MeterInterval { get; set; }
        int? DaysInterval { get; set; }
        double? EstimateQuantity { get; set; }
        #endregion

        IPreventativeMaintenanceProgram DependedPmProgram { get; set; }

        double DependLevel { get; }
        PMType? PMType { get; set; }
        IEnumerable<IPreventativeMaintenanceItem> PMItems { get; }

        /// <summary>
        /// An item is addressed by the pair of asset category and unique ID, and GetPMItem looks it
        /// up by the same pair.
        /// </summary>
        IPreventativeMaintenanceItem AddNewPMItem(String assetCategory, int uniqueId);

        void RemovePMItem(IPreventativeMaintenanceItem pmItem);

        IPreventativeMaintenanceItem GetPMItem(string assetCategory, int uniqueId);
        
        event EventHandler<CollectionChangedEventArgs<IPreventativeMaintenanceItem>> PreventativeMaintenanceItemsChanged;
    }
}
