/*
 * Reads disposals from the database for each chosen asset category and appends them to the
 * disposal table of a shared data set. CreateReportEngine gives the engine the categories plus one
 * generation delegate per category, all bound to GenerateAssetDisposalReport. Each call of that
 * method opens its own connection, runs one parameterised query for its category and releases the
 * connection when done.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.Reporting;
using MyData.Components.ValuationPeriod;
using MyData.Core.CoreReporting.Data;
using MyData.Core.XtraReporting;

namespace MyData.Core.CoreReporting.Generators
{
    /// <summary>
    /// Builds the asset disposal report: one row per asset of a category disposed of between the
    /// start of the statement date's financial year and the end of the statement date.
    /// </summary>
    public class AssetDisposalReportGenerator : IAssetReportGenerator
    {
        private readonly IDatabaseService _databaseService;

        public AssetDisposalReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategories, IDatabaseService databaseService)
        {
            AssetCategories = assetCategories;
            _databaseService = databaseService;
        }

        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }

        /// <summary>
        /// Always returns a new empty list; the window argument is not read.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            return new List<IAssetCategoryMetadata>();
        }

        /// <summary>
        /// The engine pairs one delegate with each category, in the same order.
        /// </summary>
        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            // AssetCategories is enumerated twice, here and in the next line. The two lists line
            // up only if it yields the same items in the same order each time.
            var generators = AssetCategories.Select(category => (AssetDisposalGenerationDelegate)GenerateAssetDisposalReport).ToList();
            return new AssetDisposalDialogEngine(AssetCategories.ToList(), generators, reportMetaData, reportFilter, _databaseService);
        }

        public void GenerateAssetDisposalReport(IAssetCategoryMetadata assetCategory, AssetDisposalDataSet dataSet, IReportFilter filter, DateTime statementDate)
        {
            using (DbConnection connection = _databaseService.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                // The table name comes from the category's metadata; the values are parameters.
                command.CommandText = string.Format("SELECT AssetTable.assetID, AssetTable.assetName, AssetDisposal.disposalDate, AssetDisposal.buyer, " +
                    "AssetDisposal.sellValue, AssetDisposal.comments FROM {0} AS AssetTable, AssetDisposal " +
                    "WHERE AssetDisposal.parentID = AssetTable.uniqueID AND AssetDisposal.parentName = @parentName " +
                    "AND AssetDisposal.disposalDate >= @startDate AND AssetDisposal.disposalDate < @endDate ORDER BY AssetDisposal.disposalDate",
                    assetCategory.DataMetadata.TableName);
                // Only disposals whose parentName equals the category identifier are selected, so
                // one AssetDisposal table serves every category.
                AddParameter(command, "@parentName", assetCategory.Identifier);
                // The window is half-open: it starts at the beginning of the statement date's
                // financial year (inclusive) and ends at the midnight after the statement date
                // (exclusive). For example, a statement date at 14:00 becomes the following
                // midnight, so disposals at any time on that day are included.
                AddParameter(command, "@startDate", FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate));
                AddParameter(command, "@endDate", statementDate.Date.AddDays(1));

                connection.Open();
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Values are added by position, so they must follow the Disposal table's
                        // column order, with the category's display name first. Database nulls
                        // pass through as DBNull.
                        dataSet.Disposal.Rows.Add(assetCategory.UIMetadata.DisplayName, reader["assetID"], reader["assetName"], reader["disposalDate"],
                            reader["buyer"], reader["sellValue"], reader["comments"]);
                    }
                }
            }
        }

        /// <summary>
        /// Parameters are created through the command, so this code does not depend on a particular
        /// database provider. With no DbType set, the provider infers the type from the value.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }
    }
}
