/*
 * Builds the data behind the risk register report. CreateReportEngine gives an
 * XtraRiskRegisterReportEngine a copy of the asset category list and one GenerateRiskReport
 * delegate per category. GenerateRiskReport loads one category's risk records and its visible
 * assets, which can be narrowed to the zones selected in the filter. It matches each risk to an
 * asset by the asset's unique ID and adds one RiskDetail row per risk, under an AssetDetail row
 * that all of that asset's risks share. The loading runs inside a valuation period token opened
 * for the period found from the statement date, and each table, helper and view is disposed once
 * the category is done.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using Cysalix.Data.Database;
using MyData.Components.Component;
using MyData.Components.Reporting;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data;
using MyData.Core.CoreReporting.Data;
using MyData.Core.XtraReporting;
using MyData.Metadata;
using MyData.Util;
using Cysalix.Controls;
using MyData.Components.Services;
using System.Windows.Forms;
using MyData.Components.Contact;
using Cysalix.Common.Util;

namespace MyData.Core.CoreReporting.Generators
{
    /// <summary>
    /// Report generator for the risk register; it holds the categories to report on and the
    /// services used to read their tables.
    /// </summary>
    public class RiskReportGenerator : IAssetReportGenerator
    {
        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;

        public RiskReportGenerator(IEnumerable<IAssetCategoryMetadata> assetCategory, IDatabaseService databaseService, IMessageService messageService)
        {
            AssetCategories = assetCategory;
            _databaseService = databaseService;
            _messageService = messageService;
        }

        /// <summary>
        /// Always returns an empty list; the window argument is not used.
        /// </summary>
        public List<IAssetCategoryMetadata> ValidReportEngine(IWin32Window parentOwner)
        {
            return new List<IAssetCategoryMetadata>();
        }

        public ReportEngine CreateReportEngine(IReportMetaData reportMetaData, IReportFilter reportFilter, Form parentForm)
        {
            // Each category gets one delegate, all bound to GenerateRiskReport, so this list lines
            // up with the category list passed next; with no categories both lists are empty.
            var multaDataSetReportDataGenerationDelegates = AssetCategories.Select(generator => new RiskReportGenerationDelegate(GenerateRiskReport)).ToList();

            // A new List is built from AssetCategories, so the engine gets its own list rather
            // than the enumerable held by this generator.
            ReportEngine reportEngine = new XtraRiskRegisterReportEngine(new List<IAssetCategoryMetadata>(AssetCategories),
                                                                             multaDataSetReportDataGenerationDelegates, reportMetaData, reportFilter);
            return reportEngine;
        }

        public IEnumerable<IAssetCategoryMetadata> AssetCategories { get; set; }


        /// <summary>
        /// Generate report for a specfic asset category
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="dataSet"></param>
        /// <param name="filter"></param>
        /// <param name="statementDate"></param>
        public void GenerateRiskReport(IAssetCategoryMetadata assetCategory, RiskRegisterReportDataSet dataSet, IReportFilter filter, DateTime statementDate)
        {
            // Risk rows are limited to those whose parentName equals the category identifier, so
            // an identifier of Roads gives [parentName] = 'Roads'; the risk metadata comes from
            // the category's Risks list.
            var where = new WherePackage(string.Format("[parentName] = '{0}'", assetCategory.Identifier));
            var riskMetaData = assetCategory.GetMDListMetadata("Risks").DataMetadata;

            // The valuation period is picked by the date that GetFinancialYearStartDate returns
            // for the statement date, and the token below opens it for this one category only.
            DateTime financialYearEndDate = FinancialYearHelper.Instance.GetFinancialYearStartDate(statementDate);
            ValuationPeriodDataSet.ValuationPeriodsRow openingValueVPPeriods = ValuationPeriodManager.Instance.GetValuationPeriod(financialYearEndDate, null);

            // Filling, calculating and reading the tables all happen while this token is alive; it
            // is disposed only after the last report row for the category has been added.
            using (ValuationPeriodManager.Instance.CreateTokenWithData(openingValueVPPeriods, new[] { assetCategory }, null))
            {
                // The risk table is built from metadata, and its helper only works with the
                // columns that DataMetadata.IsPersistantColumn selects; the asset table below uses
                // the same selector.
                using (var riskTable = riskMetaData.ToDataTable())
                using (var riskHlpr = new CysalixDataTableHelper(riskTable, new DataColumnSelectorDelegate(DataMetadata.IsPersistantColumn), _databaseService))
                {
                    // Called with false before the fill and the calculations, so the risk
                    // metadata's column-change handling is switched off for the rows loaded next.
                    riskMetaData.EnableColumnChanged(riskTable, false);

                    riskHlpr.FillDataTable(where);
                    riskMetaData.ApplyAllCalculationsTo(riskTable);

                    // Sorting the view on parentID is what lets FindRows below look risks up by
                    // the asset's unique ID; with another sort key the lookup would search the
                    // wrong column.
                    using (var riskView = new DataView(riskTable, string.Empty, "parentID", DataViewRowState.CurrentRows))
                    {
                        using (var assetTable = assetCategory.DataMetadata.ToDataTable())
                        using (var assetHlpr = new CysalixDataTableHelper(assetTable, new DataColumnSelectorDelegate(DataMetadata.IsPersistantColumn), _databaseService))
                        {
                            // Assets flagged invisible are left out, so their risks never reach
                            // the report even though they were loaded; selected zones limit the
                            // assets to those zones.
                            string assetClause = "[invisible] = 0";
                            // Keys are @zone0, @zone1 and so on, in the same order as the
                            // placeholders GenerateZoneFiltering writes; a null zone is bound as
                            // an empty string.
                            var zoneParameters = new Dictionary<string, object>();
                            // These null and length checks keep GenerateZoneFiltering's exceptions
                            // from being reached; with no zones selected, only the invisible flag
                            // filters the assets.
                            if (filter != null && filter.SelectedZone != null && filter.SelectedZone.Length > 0)
                            {
                                // With two zones and table T the clause becomes "[invisible] = 0
                                // AND  (T.[zone] = @zone0 OR T.[zone] = @zone1 ) ".
                                assetClause += " AND " + GenerateZoneFiltering(assetCategory.DataMetadata.TableName, filter.SelectedZone);
                                for (int i = 0; i < filter.SelectedZone.Length; i++)
                                {
                                    zoneParameters.Add("@zone" + i, (object)filter.SelectedZone[i] ?? string.Empty);
                                }
                            }
                            var assetWhere = new WherePackage(assetClause, zoneParameters);
                            assetHlpr.FillDataTable(assetWhere);

                            // An asset with no matching risks adds nothing to the data set, so an
                            // asset only appears if at least one risk points at it.
                            foreach (DataRow assetRow in assetTable.Rows)
                            {
                                string assetId = assetRow.GetAssetID();
                                string assetCategoryName = assetCategory.UIMetadata.DisplayName;
                                int assetUniqueID = assetRow.GetUniqueID();
                                string assetName = assetRow.GetPropertyValue<string>("assetName");
                                string assetSegment = assetRow.GetPropertyValue<string>("segmentID");
                                string assetHierarchy = assetRow.GetPropertyValue<string>("hierarchy");

                                // FindRows returns an empty array when no risk has this parentID,
                                // so the inner loop does not run.
                                DataRowView[] risks = riskView.FindRows(assetUniqueID);

                                foreach (DataRowView risk in risks)
                                {
                                    RiskRegisterReportDataSet.AssetDetailRow assetRowDataSet;

                                    // The lookup key is the category display name plus asset ID,
                                    // so a row with that pair that already exists, whether from an
                                    // earlier risk or already in the passed data set, is reused
                                    // instead of adding a second one.
                                    RiskRegisterReportDataSet.AssetDetailRow existingRow = dataSet.AssetDetail.FindByAssetCategoryAssetId(assetCategoryName, assetId);
                                    RiskRegisterReportDataSet.AssetDetailRow newRow = dataSet.AssetDetail.NewAssetDetailRow();
                                    if (existingRow == null)
                                    {
                                        newRow.AssetCategory = assetCategoryName;
                                        newRow.AssetId = assetId;
                                        newRow.AssetName = assetName;
                                        newRow.AssetSegment = assetSegment;
                                        newRow.AssetHierarchy = assetHierarchy;
                                        dataSet.AssetDetail.AddAssetDetailRow(newRow);
                                        assetRowDataSet = newRow;
                                    }
                                    else
                                    {
                                        assetRowDataSet = existingRow;
                                    }

                                    RiskRegisterReportDataSet.RiskDetailRow riskRowDataSet = dataSet.RiskDetail.NewRiskDetailRow();
                                    var ruid = risk.Row.GetPropertyValue<string>("uniqueID");
                                    var riskName = risk.Row.GetPropertyValue<string>("riskName");
                                    var riskItem = risk.Row.GetPropertyValue<string>("riskItem");
                                    var riskContactID = risk.Row.GetPropertyValue<string>("riskContact");
                                    var riskDate = risk.Row.GetPropertyValue<string>("riskDate");
                                    var riskStatus = risk.Row.GetPropertyValue<string>("riskStatus");
                                    var riskLikelihood = risk.Row.GetPropertyValue<string>("riskLikelihood");
                                    var riskConsequence = risk.Row.GetPropertyValue<string>("riskConsequence");
                                    var riskScore = risk.Row.GetPropertyValue<string>("riskScore");

                                    riskRowDataSet.AssetId = assetId;
                                    riskRowDataSet.AssetCategory = assetCategoryName;
                                    // Setting the parent row links this risk to its asset row
                                    // through the data set's relation.
                                    riskRowDataSet.AssetDetailRowParent = assetRowDataSet;
                                    riskRowDataSet.RiskId = ruid.ConvertToString();
                                    riskRowDataSet.RiskName = riskName.ConvertToString();
                                    riskRowDataSet.RiskItem = riskItem.ConvertToString();

                                    // When no contact record matches the stored ID, AssignedTo is
                                    // left empty instead of holding the raw ID.
                                    IContactRecord contactRecord = MyDataContactLocator.Instance.FindRecordById(riskContactID.ConvertToString());

                                    riskRowDataSet.AssignedTo = contactRecord == null ? string.Empty : contactRecord.FullName;
                                    riskRowDataSet.RiskDate = riskDate.ConvertToDateTime();
                                    riskRowDataSet.RiskStatus = riskStatus.ConvertToString();
                                    riskRowDataSet.RiskLikelihood = riskLikelihood.ConvertToString();
                                    riskRowDataSet.RiskConsequence = riskConsequence.ConvertToString();
                                    riskRowDataSet.RiskScore = riskScore.ConvertToString();

                                    dataSet.RiskDetail.AddRiskDetailRow(riskRowDataSet);
                                }
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Generate the zone filtering
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="zoneFilters"></param>
        /// <returns></returns>
        protected string GenerateZoneFiltering(string tableName,
                                               string[] zoneFilters)
        {
            // Both checks are for direct callers; GenerateRiskReport only calls this with a
            // non-empty array.
            if (zoneFilters == null)
            {
                throw new ArgumentException("zone filter cannot be null", "zoneFilters");
            }

            if (zoneFilters.Length == 0)
            {
                throw new ArgumentException("zone filter must contain at least one item");
            }

            var where = new System.Text.StringBuilder();
            where.Append(" (");
            // Writes one equality per zone joined by OR; for table T and three zones the result is
            // " (T.[zone] = @zone0 OR T.[zone] = @zone1 OR T.[zone] = @zone2 ) ", with the values
            // bound separately as parameters.
            for (int i = 0; i < zoneFilters.Length; ++i)
            {
                where.Append(tableName);
                where.Append(".[").Append("zone").Append("] = @zone").Append(i).Append(" ");
                if (i != zoneFilters.Length - 1)
                {
                    where.Append("OR ");
                }
            }
            where.Append(") ");
            return where.ToString();
        }

        /// <summary>
        /// Generates disabled record filtering
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        protected string GenerateDisabledRecordFiltering(string tableName)
        {
            // Gives the invisible check qualified by table name, for example " (T.[invisible] = 0)
            // " for table T, the table-qualified form of the clause GenerateRiskReport writes
            // inline.
            var where = new System.Text.StringBuilder();
            where.Append(" (");
            where.Append(tableName).Append(".[").Append("invisible").Append("] = 0");
            where.Append(") ");
            return where.ToString();
        }
    }
}
