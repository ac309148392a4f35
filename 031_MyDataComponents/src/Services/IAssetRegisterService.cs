using System.Collections.Generic;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Metadata;

namespace MyData.Components.Services
{
    /// <summary>
    /// Central lookup of asset category metadata and field metadata for the register.
    /// </summary>
    public interface IAssetRegisterService
    {
        /// <summary>
        /// Returns asset category meta data according to category name.
        /// </summary>
        /// <param name="categoryName">Asset category name.</param>
        /// <returns>Retrieved asset category metadata</returns>
        IAssetCategoryMetadata GetAssetCategoryByIdentifier(string categoryName);

        /// <summary>
        /// Returns asset category meta data according to category label.
        /// </summary>
        /// <param name="categoryLabel">Asset category label.</param>
        /// <returns>Retrieved asset category metadata</returns>
        IAssetCategoryMetadata GetAssetCategoryByLabel(string categoryLabel);

        /// <summary>
        /// Checks if an asset register contains an asset category given its name.
        /// </summary>
        /// <param name="categoryName">Asset category name.</param>
        /// <returns>True if asset register contains the category name, otherwise false.</returns>
        bool ContainsAsset(string categoryName);

        /// <summary>
        /// Returns all asset category meta data.
        /// </summary>
        /// <returns>Collection of asset category meta data.</returns>
        IEnumerable<IAssetCategoryMetadata> GetAllAssetCategories();

        /// <summary>
        /// Returns all loaded asset category names.
        /// </summary>
        /// <returns>Collection of asset category names.</returns>
        string[] GetAllAssetCategoryNames();

        /// <summary>
        /// Gets the number of asset categories.
        /// </summary>
        int AssetCategoriesCount { get; }

        /// <summary>
        /// Get metadata from fields by providing metadata name.
        /// </summary>
        /// <param name="fieldItem">Field Item</param>
        /// <param name="tabName">Name of the tab that contains the field.</param>
        /// <returns>Metadata containing the specified field</returns>
        IMetadata GetMetadataFromFieldItem(IFieldItem fieldItem, string tabName, bool isForce = false);

        /// <summary>
        /// Method used internally to check if field match to needed controls.
        /// </summary>
        /// <param name="fieldMetaData">The field.</param>
        /// <param name="description">Control description</param>
        /// <param name="contactcontrol">From Fields contact control</param>
        /// <returns>Match result</returns>
        bool IsFieldControlFound(IMetadata fieldMetaData, string description, string contactcontrol);
    }
}
