/*
 * View contract for a PM due report. It receives items with a date, exposes the chosen asset
 * category and internal ID, and offers three AssignAsset overloads taking fewer details.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    public interface IPreventativeMaintenanceDueReportView
    {
        void SetData(IEnumerable<IPreventativeMaintenanceItem> pmItems, DateTime date);
        String AssetCategory { get; }
        int InternalID { get; }

        void AssignAsset(string assetCategory, int internalID);
        void AssignAsset(string assetCategory);
        void AssignAsset();
    }
}
