/*
 * Declares two enums for the work order list: which kind of record it lists (work order,
 * inspection or asset), and whether its columns are the outstanding or the closed set.
 */
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MyData.Components.Contact;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules;
using MyData.MyWork.ViewModel;
using MyData.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.Data.Database;
using Cysalix.Integration;
using MyData.MyWork.Modules.PreventativeMaintenance;
using DevExpress.XtraNavBar;
using MyData.MyWork.DataIntegration;
using Cysalix.Common;
using MyData.Components;
using MyData.MyWork.Modules.ProgrammedMaintenance;
using Cysalix.Common.Util;


namespace MyData.MyWork.Controls
{
    public enum WorkOrderListViewType
    {
        WorkOrder,
        Inspection,
        Asset,
    }

    public enum WorkOrderListColumnViewType
    {
        /// <summary>
        /// Outstanding is value 0, so an unset column view type reads as Outstanding.
        /// </summary>
        Outstanding,
        Closed,
    }
}
