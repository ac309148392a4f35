using System.Data.Common;

namespace MyData.Components.AssetMerge
{
    using Cysalix.Controls.AuditControl;
    using MyData.Components.AssetSplit;

    /// <summary>
    /// Merge Column Validation Interface
    /// </summary>
    public interface IColumnValidation
    {
        /// <summary>
        /// Sets the column errors.
        /// </summary>
        ColumnValidataionError[] ColumnErrors { set; }
    }
}
