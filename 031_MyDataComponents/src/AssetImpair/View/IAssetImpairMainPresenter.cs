namespace MyData.Components.AssetImpair.View
{
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    using Cysalix.Controls.AuditControl;

    using MyData.Components.AssetImpair.Service;
    using MyData.Components.AssetImpair.View.Model;
    using MyData.Components.AssetRegister;
    using MyData.Components.AssetRegister.Data.Metadata;

    /// <summary>
    /// Asset Impair Main Presenter
    /// </summary>
    public interface IAssetImpairMainPresenter
    {
        /// <summary>
        /// Gets the current record AssetId
        /// </summary>
        string CurrentRecordAssetId { get; }

        /// <summary>
        /// Gets the current data row
        /// </summary>
        /// <value>
        /// The current row.
        /// </value>
        DataRow CurrentRow { get; }

        /// <summary>
        /// Gets the impaired data row
        /// </summary>
        DataRow ImpairedRow { get; }

        /// <summary>
        /// Gets or sets the valid non age based component count.
        /// </summary>
        /// <value>
        /// The valid non age based component count.
        /// </value>
        int ValidNonAgeBasedComponentCount { get; set; }

        /// <summary>
        /// Gets or sets the valid component list.
        /// </summary>
        /// <value>
        /// The valid component list.
        /// </value>
        IEnumerable<ValuationComponentDescriptor> ValidComponentList { get; set; }

        /// <summary>
        /// Gets or sets the selected component list.
        /// </summary>
        /// <value>
        /// The valid component list.
        /// </value>
        IEnumerable<ValuationComponentDescriptor> SelectedComponentList { get; set; }

        /// <summary>
        /// Gets the asset category metadata.
        /// </summary>
        /// <value>
        /// The asset category metadata.
        /// </value>
        IAssetCategoryMetadata AssetCategoryMetadata { get; }

        /// <summary>
        /// Form Result
        /// </summary>
        /// <param name="result">The result.</param>
        void FormResult(DialogResult result);

        /// <summary>
        /// Impair
        /// </summary>
        /// <param name="impairedRow">The After.</param>
        /// <param name="auditViewModel">The audit view model.</param>
        /// <param name="selectedComponentList">The selected Component List.</param>
        void Impair(DataRow impairedRow, IAuditViewModel auditViewModel, IEnumerable<ValuationComponentDescriptor> selectedComponentList);

        /// <summary>
        /// Gets the asset impair view model list.
        /// </summary>
        /// <value>
        /// The asset impair view model list.
        /// </value>
        IList<IAssetImpairViewModel> GetAssetImpairViewModelList { get; }

        /// <summary>
        /// Gets the asset impair view models.
        /// </summary>
        /// <returns></returns>
        IEnumerable<IAssetImpairViewModel> GetAssetImpairViewModels();
    }
}
