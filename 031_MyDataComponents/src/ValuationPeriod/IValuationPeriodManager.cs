using System;
using System.Collections.Generic;
using System.Data.Common;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Services;
using Cysalix.Data.Database;
using MyData.Components.ValuationPeriod.Data;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// Valuation period manager provides services to open and close valuation periods.
    /// </summary>
    public interface IValuationPeriodManager
    {
        /// <summary>
        /// Initialises valuation period data set.
        /// </summary>
        /// <param name="registerService">Asset register service</param>
        /// <param name="connection">Database connection to be used to query data.</param>
        void Initialise(IAssetRegisterService registerService, DbConnection connection = null);

        /// <summary>
        /// Initialises valuation period data set.
        /// </summary>
        /// <param name="cysalixDataTableHelperCreator">Table helper factory</param>
        /// <param name="registerService"></param>
        /// <param name="connection"></param>
        void Initialise(ICysalixDataTableHelperCreator cysalixDataTableHelperCreator, IAssetRegisterService registerService, DbConnection connection = null);

        /// <summary>
        /// Refreshes valuation period data for the given category associated with the <see cref="CurrentValuationPeriodStartDate"/>.
        /// </summary>
        /// <param name="categoryMetadata">Asset category metadata.</param>
        /// <param name="connection">Database connection to be used to query.</param>
        void RefreshValuationPeriodData(IAssetCategoryMetadata categoryMetadata, DbConnection connection = null);

        /// <summary>
        /// Saves changes to the backend system.
        /// </summary>
        /// <param name="connection">Database connection to be used to query.</param>
        void SaveChanges(DbConnection connection = null);

        /// <summary>
        /// Gets the start date of the current valuation period.
        /// </summary>
        DateTime CurrentValuationPeriodStartDate { get; }

        /// <summary>
        /// Gets a collection of valuation periods.
        /// </summary>
        IEnumerable<ValuationPeriodDataSet.ValuationPeriodsRow> ValuationPeriods { get; }

        /// <summary>
        /// Starts a new valuation period at the date; SaveChanges persists it.
        /// </summary>
        void OpenNewValuationPeriod(DateTime startDate);

        /// <summary>
        /// Retrieves open WDV_3 of the specified asset component given the appropriate valuation period. 
        /// </summary>
        /// <param name="periodStartDate">Start date start date of the appropriate valuation period.</param>
        /// <param name="categoryName">Name of the asset category.</param>
        /// <param name="assetUniqueId">Unique id of the asset.</param>
        /// <param name="componentName">Name of the asset component.</param>
        /// <param name="connection">Database connection to be used to query.</param>
        /// <returns>OPEN WDV_3 balance of an asset component.</returns>
        double GetOpenWDV(DateTime periodStartDate, string categoryName, int assetUniqueId, string componentName, DbConnection connection= null);

        /// <summary>
        /// Retrieves an instance of the valuation period given the start date of the valuation period.
        /// </summary>
        /// <param name="startDate">Start date of the valuation period</param>
        /// <param name="connection">Database connection to be used to query.</param>
        /// <returns>Corresponding instance of the valuation period</returns>
        ValuationPeriodDataSet.ValuationPeriodsRow GetValuationPeriod(DateTime startDate, DbConnection connection = null);

        /// <summary>
        /// Retrieves an valuation period data row given the start date of the valuation period and other relating information.
        /// </summary>
        /// <param name="valuationPeriod">Valuation period start date.</param>
        /// <param name="categoryName">Name of the asset category.</param>
        /// <param name="assetUniqueId">Unique id of the asset.</param>
        /// <param name="componentName">Name of the asset component.</param>
        /// <param name="connection">Database connection to be used to query.</param>
        /// <returns></returns>
        ValuationPeriodDataSet.ValuationPeriod_DataRow GetValuationPeriodData(ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod, string categoryName, int assetUniqueId, string componentName, DbConnection connection = null);

        /// <summary>
        /// Loads valuation period data for all categories
        /// </summary>
        void LoadValuationPeriodDataForAllCategories(ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod, DbConnection connection = null);

        /// <summary>
        /// Refreshes the cached valuation periods.
        /// </summary>
        void RefreshValuationPeriods();

        /// <summary>
        /// Creates issues a new token that can be used to access valuation period balance data.
        /// </summary>
        /// <param name="valuationPeriod">Valuation period</param>
        /// <param name="categories">A collection valuation period that need to be cached.</param>
        /// <param name="connection">Database connection to be used to fetach data by the token.</param>
        /// <returns>Token instance</returns>
        IToken CreateTokenWithData(ValuationPeriodDataSet.ValuationPeriodsRow valuationPeriod, IEnumerable<IAssetCategoryMetadata> categories, DbConnection connection = null);

        /// <summary>
        /// Gets the root access token cached inside the valuation period manager
        /// </summary>
        IToken ManagerRootToken { get; }
    }
}
