/*
 * Adds the access-control members to the bulk asset ID change service. The class attribute names
 * the System component "BulkAssetIDChange" with the Execute right, and both members answer from
 * it. Visible delegates to Enabled, and Enabled calls AccessControlCheck on every read; the
 * members keep no state of their own.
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
using MyData.Core.BulkDelete;
using Cysalix.DataExchange.Core;
using System.Data.Common;
using MyData.Components.AssetImpair.Service;
using MyData.Core.CoreReporting.DataValidation.Validators;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.ReportGeneratorDelegates;
using MyData.Core.CoreReporting.Generators;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data;
using Database = Cysalix.Data.Database;
using System.Configuration;
using DateTime = System.DateTime;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using System.Resources;
using System.Xml.Schema;
using Cysalix.Controls;
using Cysalix.Data;
using Cysalix.Data.Database;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraWizard;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.DataValidation;
using MyData.Core.CoreReporting.DataValidation.Validators;
using MyData.Resource;
using MyData.Util;
using MyData.Components.Financials;
using MyData.Core.Properties;
using MyData.Components.Reporting;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;

namespace MyData.Core.BulkAssetIDChange
{
    [AccessControl(ComponentType.System, "BulkAssetIDChange", AccessRight.Execute)]
    public partial class BulkAssetIdChangeService : IBulkAssetIdChangeService
    {
        #region ACCESSCONTROL

        /// <summary>
        /// Whether the bulk asset ID change form should be shown: as Enabled.
        /// </summary>
        public bool Visible
        {
            // Showing and enabling are one decision, so a user who may not execute the change
            // never sees the form either.
            get { return Enabled; }
        }

        /// <summary>
        /// Whether the current user may use the bulk asset ID change: the access control of this
        /// class, checked without a message.
        /// </summary>
        public bool Enabled
        {
            // GetCurrentMethod yields the getter of Enabled itself, which Allows receives together
            // with this instance, whose class carries the attribute above. Moving this call into a
            // helper method would hand Allows that helper instead.
            get { return AccessControlCheck.Allows(this, System.Reflection.MethodBase.GetCurrentMethod(), false); }
        }

        #endregion
    }
}
