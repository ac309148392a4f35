using Cysalix.Controls.AuditControl;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.AuditControl
{
    /// <summary>
    /// Gives access to the audit view model and the category it belongs to.
    /// </summary>
    public interface ICysalixAuditControlPresenter
    {
        /// <summary>
        /// The audit view model created by the underlying AuditControl.
        /// </summary>
        IAuditViewModel AuditViewModel { get; }
        /// <summary>
        /// Category the audit comments apply to.
        /// </summary>
        IAssetCategoryMetadata AssetCategoryMetadata { get; }
    }
}
