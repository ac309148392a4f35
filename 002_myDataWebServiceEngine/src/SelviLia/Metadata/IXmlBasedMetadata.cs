/*
 * Declares the metadata of one category: title, table names, fields and calculations. It also
 * declares data reads with several overloads that select rows by columns, criteria, a where
 * package or internal ids. A separate read skips calculations, and another returns GIS data for
 * one asset.
 */
using System.Collections.Generic;
using System.Data;
using Cysalix.Common.Util;
using Cysalix.Common.WebService;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Component;
using MyData.Metadata;
using MyData.Util;
using myDataWebService.Data;
using myDataWebService.Engine;
using myDataWebService.Engine.TerminologySource;

namespace myDataWebService.Engine.SelviLia.Metadata
{
    public interface IXmlBasedMetadata
    {
        string Title { get; }

        string TableName { get; }

        string GisTableName { get; }

        string GisViewTableName { get; }

        IEnumerable<IFieldItem> Fields { get; }

        IAssetCategoryMetadata GetAssetCategoryMetadata { get; }

        IEnumerable<ICalculation> Calculations { get; }

        IFieldItem GetField(string fieldRef);

        IEnumerable<IFieldItem> GetFields();

        /// <summary>
        /// When columnsToRetrieve is left at its default of null, the caller names no columns.
        /// </summary>
        DataTable GetData(IDatabaseService databaseService, string[] columnsToRetrieve = null);

        /// <summary>
        /// These overloads select rows by field/value criteria, a prepared where package or a set
        /// of internal ids.
        /// </summary>
        DataTable GetData(IDatabaseService databaseService, IEnumerable<FieldValuePairContract> criteria);
        DataTable GetData(IDatabaseService databaseService, WherePackage wherePackage);
        DataTable GetData(IDatabaseService databaseService, IEnumerable<int> internalIds);

        /// <summary>
        /// Takes the same internal ids as GetData, but the name marks it as returning rows without
        /// the calculations.
        /// </summary>
        DataTable GetDataWithoutCalculation(IDatabaseService databaseService, IEnumerable<int> internalIds);

        /// <summary>
        /// Takes a single asset's internal id, unlike the other reads, which take sets.
        /// </summary>
        DataTable GetGisData(IDatabaseService databaseService, int assetInternalId);
    }
}
