using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using MyData.Components.Contact;
using MyData.Components.Misc.DataAccess;
using MyData.Components.SystemDefault;
using MyData.Controls.Layouts.ListView;
using MyData.MyWork.Data;
using MyData.MyWork.Entity;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules;
using MyData.MyWork.ViewModel;
using MyData.SystemManager.SystemParameter;
using MyData.SystemManager.SystemParameter.Interface;
using MyData.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.DataExchange.Core.Mapping.Schema;
using MyData.Components.Common;
using MyData.Components.DataExchange.Npm;
using Cysalix.Data.Database;
using Cysalix.Data.Database.Attributes;
using Cysalix.Integration;
using Cysalix.Controls.Dialogs;
using Cysalix.Common.Logging;
using Cysalix.Controls.Common.Filter;
using MyData.MyWork.Modules.PreventativeMaintenance;
using DevExpress.XtraNavBar;
using MyData.MyWork.DataIntegration.Interface;
using MyData.MyWork.DataIntegration;
using Cysalix.Controls.Common;
using Cysalix.Controls.DataBinding;
using Cysalix.Common.Context;
using Cysalix.Common.Data;
using MyData.Controls.GridControlForm;
using Cysalix.Controls.Common.Security;
using Cysalix.Data.Database.Security;
using MyData.Security;
using MyData.Util.Security;
using Cysalix.Common;
using Cysalix.Common.Interfaces;
using MyData.Components;
using Cysalix.Integration.Security;
using MyData.Components.Misc;
using MyData.MyWork.Modules.ProgrammedMaintenance;
using MyData.MyWork.ViewModel.Common;
using Cysalix.Common.Util;


namespace MyData.MyWork.Controls
{
    /// <summary>
    /// Selects which kind of record the work order list shows.
    /// </summary>
    public enum WorkOrderListViewType
    {
        WorkOrder,
        Inspection,
        Asset,
    }

    /// <summary>
    /// Outstanding is the default, value 0.
    /// </summary>
    public enum WorkOrderListColumnViewType
    {
        Outstanding,
        Closed,
    }
}
