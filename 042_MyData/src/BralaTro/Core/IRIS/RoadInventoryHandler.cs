/*
 * Exports the visible rows of the roads asset table as a road inventory file. The steps must be
 * called in order. PreLoadingUI checks that the roads category exists. Loading runs one query
 * whose column aliases name the export fields. PreProcessing starts an empty list, and Processing
 * turns each loaded row into a RoadInventory record and adds it. PostProcessing writes all
 * collected records to Filepath, and PostProcessingUI reports how many there were. The list in
 * _nodes is the state these steps share, so Processing and both post steps fail if PreProcessing
 * has not run first.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Integration.IRIS;
using MyData.Components.Services;
using MyData.Util;
using System.Data.Common;

namespace MyData.Core.IRIS
{
    public class RoadInventoryHandler : BaseIrisExportHandler
    {
        private readonly IDatabaseService _factory;
        private readonly IAssetRegisterService _assetRegisterService;
        /// <summary>
        /// Null until PreProcessing runs; then it gathers one record per processed row until
        /// PostProcessing exports them.
        /// </summary>
        private List<RoadInventory> _nodes;

        public RoadInventoryHandler(IDatabaseService factory, IAssetRegisterService assetRegisterService, IVariableManagerService variableManagerService) : base(variableManagerService)
        {
            // Handed to the base class along with the variable manager. This class never reads it.
            FileSuffix = "_inv.txt";
            _factory = factory;
            _assetRegisterService = assetRegisterService;
        }


        public override string Title
        {
            get { return "IRIS Road Inventory Export"; }
        }

        public override string Overview
        {
            get { return "Export standard IRIS Road Inventory file for Main Roads Western Australia."; }
        }

        #region Interaction

        /// <summary>
        /// Returns false and shows an error box when the roads category is absent. The caller can
        /// use this to stop before any loading is done.
        /// </summary>
        public override bool PreLoadingUI(IWin32Window parent)
        {
            if (_assetRegisterService.ContainsAsset(RoadsTableName))
            {
                return true;
            }

            MessageBox.Show(parent, "Unable to find Roads category that supports IRIS Export.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// If the roads category is missing, the table comes back empty, with no columns or rows.
        /// </summary>
        public override DataTable Loading()
        {
            var data = new DataTable("Road Inventory");

            using (var conn = _factory.CreateConnection())
            {
                conn.Open();

                // Retrive Roads table
                if (_assetRegisterService.ContainsAsset(RoadsTableName))
                {
                    // The aliases in this query are the exact column names that Processing reads.
                    // Renaming one here means renaming it there too.
                    using (var cmd = conn.CreateCommand())
                    {
                        var cmdText = new StringBuilder();
                        cmdText.AppendLine("SELECT ");

                        // The category display name is embedded as a literal with its quotes
                        // doubled, so "Town's Roads" becomes 'Town''s Roads'. A null name becomes
                        // an empty string. Processing never reads this column.
                        cmdText.AppendLine(string.Format("'{0}' AS [Asset Category],", (_assetRegisterService.GetAssetCategoryByIdentifier(RoadsTableName).UIMetadata.DisplayName ?? string.Empty).Replace("'", "''")));

                        cmdText.AppendLine("[AssetTable].[roadNumber] AS [Route Number],");
                        cmdText.AppendLine("[AssetTable].[startChainage] AS [MetresStart],");
                        cmdText.AppendLine("[AssetTable].[endChainage] AS [MetresEnd],");
                        cmdText.AppendLine("[AssetTable].[IRIScarriagewayCode] AS [CWay],");
                        cmdText.AppendLine("[AssetTable].[xsection] AS [XSecType],");
                        cmdText.AppendLine("[AssetTable].[origsurfaceType] AS [SurfType],");
                        cmdText.AppendLine("[AssetTable].[carriagewayWidth] AS [FormWidth],");
                        cmdText.AppendLine("[AssetTable].[trafWidth] AS [PaveWidth],");
                        // Only the year of the build date is exported, so a date in 1998 gives
                        // 1998.
                        cmdText.AppendLine("Year([AssetTable].[pavementDateBuilt]) AS [PaveYear],");
                        cmdText.AppendLine("[AssetTable].[sealWidth] AS [SurfWidth],");
                        cmdText.AppendLine("[AssetTable].[origResealYr] AS [OrigSurfYear],");
                        cmdText.AppendLine("[AssetTable].[surfaceTypeIRIS] AS [LatestResealType],");
                        cmdText.AppendLine("[AssetTable].[resealYr1] AS [ResealYear1],");
                        cmdText.AppendLine("[AssetTable].[resealYr2] AS [ResealYear2],");
                        cmdText.AppendLine("[AssetTable].[surfaceTreat] AS [SurfTreatment],");
                        cmdText.AppendLine("[AssetTable].[ustreatmentYr] AS [TreatmentYear],");
                        cmdText.AppendLine("[AssetTable].[drainageLeft] AS [DrainageLeft],");
                        cmdText.AppendLine("[AssetTable].[drainageRight] AS [DrainageRight],");
                        cmdText.AppendLine("[AssetTable].[speedZone] AS [SpeedLimit],");
                        cmdText.AppendLine("[AssetTable].[IRIShierarchy] AS [RoadHierarchy],");
                        cmdText.AppendLine("[AssetTable].[AADT] AS [TrafficCount],");
                        cmdText.AppendLine("[AssetTable].[AADTYear] AS [TrafficYear],");
                        cmdText.AppendLine("[AssetTable].[terrain] AS [GeneralTerrain],");
                        cmdText.AppendLine("[AssetTable].[specialUse] AS [SpecialUse]");
                        // The table name comes from the base class and is inserted inside square
                        // brackets, not passed as a parameter.
                        cmdText.AppendLine("FROM [" + RoadsTableName + "] AS [AssetTable]");
                        // Rows flagged invisible are left out of the export.
                        cmdText.AppendLine("WHERE [AssetTable].[invisible] = 0");

                        cmd.CommandText = cmdText.ToString();

                        // The reader's column names and types become the table's schema.
                        data.Load(cmd.ExecuteReader());
                    }
                }
            }

            return data;
        }

        public override void PreProcessing()
        {
            _nodes = new List<RoadInventory>();
        }

        public override void PostProcessingUI(IWin32Window parent)
        {
            // The count is the number of rows processed since the last PreProcessing, which is the
            // number of records exported.
            string message = string.Format("Exported {0} Road Inventory records.", _nodes.Count);
            MessageBox.Show(parent, message, "Export Stat", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        /// <summary>
        /// Each field goes through a conversion helper so that it fits the type of the matching
        /// RoadInventory property. Distances and widths become doubles, years and counts become
        /// integers, and codes become strings.
        /// </summary>
        public override void Processing(DataRow dataRow)
        {
            var node = new RoadInventory();

            node.RoadNo = dataRow["Route Number"].ConvertToString();
            node.CarriageWay = dataRow["CWay"].ConvertToString();
            node.MetresStart = dataRow["MetresStart"].ConvertToDouble();
            node.MetresEnd = dataRow["MetresEnd"].ConvertToDouble();
            node.XSecType = dataRow["XSecType"].ConvertToString();
            node.SurfType = dataRow["SurfType"].ConvertToString();
            node.FormWidth = dataRow["FormWidth"].ConvertToDouble();
            node.PaveWidth = dataRow["PaveWidth"].ConvertToDouble();
            node.PaveYear = dataRow["PaveYear"].ConvertToInt32();
            node.SurfWidth = dataRow["SurfWidth"].ConvertToDouble();
            node.OrigSurfYear = dataRow["OrigSurfYear"].ConvertToInt32();
            node.LatestResealType = dataRow["LatestResealType"].ConvertToString();
            node.ResealYear1 = dataRow["ResealYear1"].ConvertToInt32();
            node.ResealYear2 = dataRow["ResealYear2"].ConvertToInt32();
            node.SurfTreatment = dataRow["SurfTreatment"].ConvertToString();
            node.TreatmentYear = dataRow["TreatmentYear"].ConvertToInt32();
            node.DrainageLeft = dataRow["DrainageLeft"].ConvertToString();
            node.DrainageRight = dataRow["DrainageRight"].ConvertToString();
            node.SpeedLimit = dataRow["SpeedLimit"].ConvertToInt32();
            node.RoadHierarchy = dataRow["RoadHierarchy"].ConvertToString();
            node.TrafficCount = dataRow["TrafficCount"].ConvertToInt32();
            node.TrafficYear = dataRow["TrafficYear"].ConvertToInt32();
            node.GeneralTerrain = dataRow["GeneralTerrain"].ConvertToString();
            node.SpecialUse = dataRow["SpecialUse"].ConvertToString();

            _nodes.Add(node);
        }

        public override void PostProcessing()
        {
            // All records are written to Filepath in a single call, in the order Processing
            // received them.
            Cysalix.Integration.IRIS.DataExchange.Export(Filepath, _nodes.ToArray());
        }
    }
}
