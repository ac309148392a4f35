using System;
using System.Linq;
using System.Windows.Forms;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;

namespace MyData.Components.Services
{
    /// <summary>
    /// Asset record view event argument containing the asset record view
    /// </summary>
    public class CategorySwitchedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CategorySwitchedEventArgs"/> class.
        /// </summary>
        public CategorySwitchedEventArgs(AssetRecordView assetRecordView)
        {
            // The view is fixed when the event is raised; handlers can read it but cannot replace
            // it.
            AssetRecordView = assetRecordView;
        }

        /// <summary>
        /// Gets the asset record view.
        /// </summary>
        public AssetRecordView AssetRecordView { get; private set; }
    }

    /// <summary>
    /// Switching asset event argument containing the asset category, from unique id and to unique id.
    /// </summary>
    public class SwitchingAssetEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Gets the asset category.
        /// </summary>
        public string AssetCategory { get; private set; }

        /// <summary>
        /// Gets from the unique id.
        /// </summary>
        public int? FromUniqueId { get; private set; }

        /// <summary>
        /// Gets to the unique id.
        /// </summary>
        public int? ToUniqueId { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SwitchingAssetEventArgs"/> class.
        /// </summary>
        /// <param name="assetCategory">The asset category.</param>
        /// <param name="fromUniqueId">From unique id.</param>
        /// <param name="toUniqueId">To unique id.</param>
        public SwitchingAssetEventArgs(string assetCategory, int? fromUniqueId, int? toUniqueId)
        {
            AssetCategory = assetCategory;
            FromUniqueId = fromUniqueId;
            ToUniqueId = toUniqueId;
        }
    }
}
