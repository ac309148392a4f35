/*
 * Declares the service contract for a bulk delete. Its attribute tags it with the System component
 * type, the key "BulkDelete" and the Execute access right, the same pattern used by the bulk asset
 * ID change service.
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

namespace MyData.Core.BulkDelete
{
    [AccessControl(ComponentType.System, "BulkDelete", AccessRight.Execute)]
    public interface IBulkDeleteService : IAccessControllable
    {
        /// <summary>
        /// Takes no arguments, so what gets deleted is decided inside the implementation, and the
        /// bool result is the only feedback to the caller.
        /// </summary>
        bool BulkDelete();
    }
}
