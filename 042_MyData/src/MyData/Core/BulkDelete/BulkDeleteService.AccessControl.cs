/*
 * Gives the bulk delete service its access-control answers. The class attribute declares the
 * System component "BulkDelete" with the Execute right. Visible follows Enabled, and Enabled calls
 * AccessControlCheck on every read without keeping state.
 */
using System;
using Cysalix.Controls;
using Cysalix.Data;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Core.CoreReporting.DataValidation;
using MyData.Components.Financials;
using MyData.Components.Search;
using DevExpress.XtraEditors;
using MyData.Components.ValuationPeriod.Data;
using MyData.Components.ValuationPeriod;
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Data.Database.Schema;
using MyData.Core.CoreReporting.Calculator_Helpers;
using Cysalix.DataExchange.Core;
using System.Data.Common;
using MyData.Components.AssetImpair.Service;
using MyData.Core.CoreReporting.DataValidation.Validators;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.ReportGeneratorDelegates;
using MyData.Core.CoreReporting.Generators;
using DevExpress.XtraReports.UI;
using MyData.Components.AssetRegister.Data;
using Database = Cysalix.Data.Database;
using System.Configuration;
using DateTime = System.DateTime;
using MyData.Core.Properties;
using MyData.Components.Reporting;

namespace MyData.Core.BulkDelete
{
    [AccessControl(ComponentType.System, "BulkDelete", AccessRight.Execute)]
    public partial class BulkDeleteService : IBulkDeleteService
    {
        #region ACCESSCONTROL

        /// <summary>
        /// Whether the bulk delete form is shown: as Enabled.
        /// </summary>
        public bool Visible
        {
            // A user without the right neither sees nor can use bulk delete.
            get { return Enabled; }
        }

        /// <summary>
        /// Whether the current user may run bulk delete: the access control of this class, checked
        /// without a message.
        /// </summary>
        public bool Enabled
        {
            // GetCurrentMethod returns this getter, which Allows gets along with the instance, so
            // the call must stay inside the getter.
            get { return AccessControlCheck.Allows(this, System.Reflection.MethodBase.GetCurrentMethod(), false); }
        }

        #endregion
    }
}
