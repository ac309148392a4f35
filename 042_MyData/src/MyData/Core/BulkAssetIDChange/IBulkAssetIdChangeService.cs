/*
 * Declares the service contract for a bulk change of asset IDs. Its attribute tags it with the
 * System component type, the key "BulkAssetIDChange" and the Execute access right. Implementations
 * expose one parameterless call that returns a bool.
 */
using System.Data.SqlClient;
using Cysalix.Controls;
using Cysalix.Data;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Financials;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.Data;
using MyData.Core.CoreReporting.SSAS_implementation;
using MyData.Util;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MyData.Components.ValuationPeriod;
using System.Windows.Forms;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister.Archive;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Components.AssetImpair.Service;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using ValuationPeriodDataSet = MyData.Components.ValuationPeriod.Data.ValuationPeriodDataSet;
using MyData.Core.CoreReporting.DataValidation.Validators;
using MyData.Resource;

namespace MyData.Core.BulkAssetIDChange
{
    [AccessControl(ComponentType.System, "BulkAssetIDChange", AccessRight.Execute)]
    public interface IBulkAssetIdChangeService : IAccessControllable
    {
        /// <summary>
        /// No arguments are passed, so everything the change needs comes from inside the
        /// implementing service, and the caller gets back only the bool outcome.
        /// </summary>
        bool BulkAssetIdChange();
    }
}
