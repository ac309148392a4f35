using MyData.Components.AssetRegister;

namespace MyData.Components.AssetImpair.View.Model
{
    using System;
    using System.Data;
    using System.Drawing;

    using MyData.Components.AssetRegister.Data.Metadata;

    /// <summary>
    /// Asset Impair Component User Control Interface
    /// </summary>
    public interface IAssetImpairViewModel
    {
        /// <summary>
        /// Gets the original component row.
        /// </summary>
        /// <value>
        /// The original component row.
        /// </value>
        DataRow ImpairedRow { get; }

        /// <summary>
        /// Gets the asset category metadata.
        /// </summary>
        /// <value>
        /// The asset category metadata.
        /// </value>
        IAssetCategoryMetadata AssetCategoryMetadata { get; }

        /// <summary>
        /// Gets the component.
        /// </summary>
        ValuationComponentDescriptor Component { get; }

        /// <summary>
        /// Gets the tab image.
        /// </summary>
        /// <value>
        /// The tab image.
        /// </value>
        Image TabImage { get; }

        /// <summary>
        /// Gets or sets the impaired condition.
        /// </summary>
        /// <value>
        /// The impaired condition.
        /// </value>
        string ImpairedCondition { get; set; }

        /// <summary>
        /// Gets the name of the pattern.
        /// </summary>
        /// <value>
        /// The name of the pattern.
        /// </value>
        string PatternName { get; }

        /// <summary>
        /// Gets or sets the impairment date.
        /// </summary>
        /// <value>
        /// The impairment date.
        /// </value>
        DateTime ImpairmentDate { get; set; }

        /// <summary>
        /// Gets the revaluation date.
        /// </summary>
        /// <value>
        /// The revaluation date.
        /// </value>
        DateTime CurrentValuationDate { get; }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        string Status { get; }
    }
}
