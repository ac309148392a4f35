using System.Collections.Generic;
using System.Data;

namespace MyData.Components.AssetRegister.Data.Metadata
{
    using Component;

    /// <summary>
    /// Category metadata extended with the valuation components and report fields used by state
    /// data.
    /// </summary>
    public interface IAssetCategoryMetadata : Component.IMetadata
    {
        /// <summary>
        /// A collection of <see cref="ValuationComponentDescriptor"/>s that define which components in the AR are part of a Valuation.
        /// </summary>
        IEnumerable<ValuationComponentDescriptor> ValuationOutputs { get; }

        /// <summary>
        /// Determines if the specified component for the specified asset is considered to be empty (an empty valuation component e.g. no quantity and not managed by network measure).
        /// </summary>
        /// <param name="original">The state record of the asset to check</param>
        /// <param name="valuationComponentDescriptor">The component to check.</param>
        bool IsEmptyValuationComponent(DataRow original, ValuationComponentDescriptor valuationComponentDescriptor);

        /// <summary>
        /// List of columns <see cref="ReportField"/> that are to appear in reports that relate to state data.
        /// </summary>
        IEnumerable<ReportField> ReportFields { get; }

        /// <summary>
        /// Tells callers whether this category supports the PM metre feature.
        /// </summary>
        bool IsPmMetreSupported { get; }
    }
}
