using System.Collections;
using System.Data.Common;

namespace MyData.Components.AssetImpair.Service
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Cysalix.Controls.AuditControl;

    using MyData.Components.AssetImpair.DataModel;
    using MyData.Components.AssetRegister;
    using MyData.Components.AssetRegister.Data.Metadata;

    /// <summary>
    /// Impair Data Interface
    /// </summary>
    public interface IImpairData
    {
        /// <summary>
        /// Gets the name of the component.
        /// </summary>
        /// <value>
        /// The name of the component.
        /// </value>
        string ComponentName { get; }

        /// <summary>
        /// Gets the impairment date.
        /// </summary>
        /// <value>
        /// The impairment date.
        /// </value>
        DateTime ImpairmentDate { get; }

        /// <summary>
        /// Gets the condition.
        /// </summary>
        /// <value>
        /// The condition.
        /// </value>
        string Condition { get; }

        /// <summary>
        /// Gets the residual percentage.
        /// </summary>
        /// <value>
        /// The residual percentage.
        /// </value>
        double ResidualPercentage { get; }

        /// <summary>
        /// Gets the useful life.
        /// </summary>
        /// <value>
        /// The useful life.
        /// </value>
        double UsefulLife { get; }
    }

    /// <summary>
    /// Impair Context Interface
    /// </summary>
    public interface IImpairmentContext
    {
        /// <summary>
        /// Gets or sets the impair component data.
        /// </summary>
        /// <value>
        /// The impair component data.
        /// </value>
        Dictionary<ValuationComponentDescriptor, IImpairData> ImpairComponentData { get; set; }

        /// <summary>
        /// Gets or sets the asset audit view model.
        /// </summary>
        /// <value>
        /// The asset audit view model.
        /// </value>
        IAuditViewModel AssetAuditViewModel { get; set; }
    }

    /// <summary>
    /// Asset Impairment Service Interface
    /// </summary>
    public interface IImpairmentService
    {
        /// <summary>
        /// Impairs the data rows.
        /// </summary>
        /// <param name="metadata">The metadata.</param>
        /// <param name="currAssetId">The current asset id.</param>
        /// <param name="impairmentContext">The context.</param>
        /// <param name="componentDataRows">Impaired DataRow component List.</param>
        /// <returns>
        /// Success Message
        /// </returns>
        string Impair(IAssetCategoryMetadata metadata, string currAssetId, IImpairmentContext impairmentContext,
            IList<DataRow> componentDataRows);

        /// <summary>
        /// Gets all impairment records.
        /// </summary>
        /// <param name="assetMetadata">The asset metadata.</param>
        /// <param name="statementDate">The statement date.</param>
        /// <param name="inclusiveRevaluationPhaseData">Inclusive revaluation phase data.</param>
        /// <returns>
        /// Array of Impairment Data
        /// </returns>
        IImpairmentRecord[] GetAllImpairmentRecords(IAssetCategoryMetadata assetMetadata, DateTime statementDate, bool inclusiveRevaluationPhaseData = false);
    }
}
