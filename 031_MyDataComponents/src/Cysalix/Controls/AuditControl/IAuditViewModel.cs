using System;

namespace Cysalix.Controls.AuditControl
{
    /// <summary>
    /// Interface model corresponds to the data from MdAsset for individual asset displayed on AuditControl
    /// </summary>
    public interface IAuditViewModel
    {
        /// <summary>
        /// Gets the AssetUniqueId of the asset
        /// </summary>
        int AssetUniqueId { get; }
        /// <summary>
        /// Gets the Asset Comment
        /// </summary>
        string AuditComment { get; }
        /// <summary>
        /// Gets the Original AssetId of the asset
        /// </summary>
        string OriginalAssetID { get; }
        /// <summary>
        /// Gets the Valuer Name for valuation user control
        /// </summary>
        string Valuer { get; }
        /// <summary>
        /// Gets the Valuer Firm for valuation on user control
        /// </summary>
        string ValuerFirm { get; }
        /// <summary>
        /// Gets the Valuation Date for valuation user control
        /// </summary>
        DateTime? ValuerValuationDate { get; }
        /// <summary>
        /// Gets the Impact for valuation type
        /// </summary>
        string Impact { get; }
        /// <summary>
        /// Gets the change type for valuation(used for audit)
        /// </summary>
        string ChangeType { get; }
        /// <summary>
        /// Gets the ChangeReason for valuation type
        /// </summary>
        string ChangeReason { get; }
    }
}
