/*
 * Exports path lengths and areas to an IRIS path inventory file, summarised per local government
 * code and path type. Loading groups the visible Pathways rows by code, type, use and location in
 * SQL. Processing folds those grouped rows into one PathInventory per code and type, adding each
 * row's totals to one of four use/location buckets. PostProcessing passes the records to
 * DataExchange.Export, and PostProcessingUI reports how many there are. The list is created in
 * PreProcessing, which must run before the other processing steps.
 */
namespace MyData.Core.IRIS
{
    using System.Windows.Forms;
    using System.Data;
    using System.Data.Common;
    using System.IO;
    using System.Linq;

    using Cysalix.Data.Database;
    using Cysalix.Integration.IRIS;
        using MyData.Components.Services;
    using MyData.Util;

    using MyData.Resource;

    public class PathInventoryHandler : BaseIrisExportHandler
    {
        private readonly IDatabaseService _factory;

        private readonly IAssetRegisterService _assetRegisterService;

        /// <summary>
        /// Decides when two path types count as the same record in Processing.
        /// </summary>
        private readonly PathTypeConverter _comparer;

        private System.Collections.Generic.List<PathInventory> _nodes;


        public PathInventoryHandler(IDatabaseService factory,
            IAssetRegisterService assetRegisterService,
            IVariableManagerService variableManagerService) : base(variableManagerService)
        {
            // Suffix stored on the base class; it differs from the node export's "_node.txt".
            FileSuffix = "_path.txt";

            _factory = factory;
            _assetRegisterService = assetRegisterService;
            _comparer = new PathTypeConverter();
        }

        public override string Title
        {
            get { return "IRIS Path Inventory Export"; }
        }

        public override string Overview
        {
            get { return "Export standard IRIS Path Inventory file for Main Roads Western Australia."; }
        }

        public override bool PreLoadingUI(IWin32Window parent)
        {
            // The query reads Pathways directly, so the export stops unless that table is
            // registered.
            if (_assetRegisterService.ContainsAsset("Pathways"))
            {
                return true;
            }

            MessageBox.Show(parent, "Unable to find Path category.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }

        public override DataTable Loading()
        {
            var dataTable = new DataTable("Path Inventory");
            using (DbConnection conn = _factory.CreateConnection())
            {
                conn.Open();
                using (DbCommand command = conn.CreateCommand())
                {
                    var sql = new System.Text.StringBuilder();

                    sql.AppendLine("SELECT");
                    sql.AppendLine(" [T1].[LGA],");
                    sql.AppendLine(" [T1].[PathType],");
                    sql.AppendLine(" [T1].[PathUse],");
                    sql.AppendLine(" [T1].[PathLocation],");
                    sql.AppendLine(" SUM([T1].[Length]) AS [TotalLength],");
                    sql.AppendLine(" SUM([T1].[Area]) AS [TotalArea]");
                    sql.AppendLine("FROM");
                    sql.AppendLine(" (SELECT");
                    // The first three characters of roadNumber serve as the local government code,
                    // which Processing converts to an integer.
                    sql.AppendLine("   LEFT([AssetTable].[roadNumber], 3) AS [LGA],");
                    sql.AppendLine("   [AssetTable].[assetType] AS [PathType],");
                    sql.AppendLine("   [AssetTable].[pathUse] AS [PathUse],");
                    sql.AppendLine("   [AssetTable].[pathLocation] AS [PathLocation],");
                    sql.AppendLine("   [AssetTable].[dimensionsLength] AS [Length],");
                    // Missing dimensions count as zero: length 100, width 2 and addArea 5 give
                    // 205, while a null width leaves just addArea.
                    sql.AppendLine("   ISNULL([AssetTable].[dimensionsLength],0) * ISNULL([AssetTable].[dimensionsWidth],0) + ISNULL([AssetTable].[addArea],0) AS [Area]");
                    sql.AppendLine("  FROM [Pathways] AS [AssetTable]");
                    sql.AppendLine("  WHERE");
                    // Only the four use/location pairs that Processing has buckets for are
                    // selected.
                    sql.AppendLine("   ([AssetTable].[pathUse] = 'POP' OR [AssetTable].[pathUse] = 'DUP') AND ");
                    sql.AppendLine("   ([AssetTable].[pathLocation] = 'ROAD' OR [AssetTable].[pathLocation] = 'OTHER') AND ");
                    sql.AppendLine("   ([AssetTable].[invisible] = 0)");
                    sql.AppendLine("  ) AS [T1]");
                    // One row per code, type, use and location, so up to four rows feed a single
                    // exported record.
                    sql.AppendLine("GROUP BY [T1].[LGA], [T1].[PathType], [T1].[PathUse], [T1].[PathLocation]");
                    sql.AppendLine("ORDER BY [T1].[LGA], [T1].[PathType]");

                    command.CommandText = sql.ToString();
                    dataTable.Load(command.ExecuteReader());
                }
            }
            return dataTable;
        }

        public override void PreProcessing()
        {
            // A fresh list for each run, so records from an earlier export are not merged into
            // this one.
            _nodes = new System.Collections.Generic.List<PathInventory>();
        }

        public override void PostProcessingUI(IWin32Window parent)
        {
            // The count is of merged code/type records, not of query rows.
            string message = string.Format("{0}{1}", "Exported ",
                string.Concat(_nodes.Count, " Path Inventory records."));

            MessageBox.Show(parent, message, "Export Stat", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public override void Processing(DataRow dataRow)
        {
            var lgNo = dataRow["LGA"].ConvertToInt32();
            // Upper-casing lets the case-sensitive Equals checks below match values stored in any
            // case.
            var pathType = dataRow["PathType"].ConvertToString().ToUpper();

            var pathUse = dataRow["PathUse"].ConvertToString().ToUpper();
            var pathLocation = dataRow["PathLocation"].ConvertToString().ToUpper();
            var totalLength = dataRow["TotalLength"].ConvertToInt32();
            var totalArea = dataRow["TotalArea"].ConvertToInt32();

            // Looks up the record for this code and type. PathInventory is a reference type (it is
            // compared with null), so the additions below update the entry held in _nodes.
            var pathInventory = _nodes.FirstOrDefault(
                pathInventoryNode =>
                pathInventoryNode.LgNo == lgNo && _comparer != null &&
                _comparer.Compare(pathInventoryNode.PathType, pathType) == 0);
            // The first row for a code and type starts a record with every bucket at zero.
            if (pathInventory == null)
            {
                pathInventory = new PathInventory
                                    {
                                        LgNo = lgNo,
                                        PathType = pathType,
                                        LgthPopRoad = 0,
                                        LgthPopOther = 0,
                                        LgthDupRoad = 0,
                                        LgthDupOther = 0,
                                        AreaPopRoad = 0,
                                        AreaPopOther = 0,
                                        AreaDupRoad = 0,
                                        AreaDupOther = 0
                                    };

                _nodes.Add(pathInventory);
            }

            // Example: for code 101 and type CONC, a POP/ROAD row with totals 150 and 205 and a
            // DUP/OTHER row with 30 and 60 give one record with LgthPopRoad 150, AreaPopRoad 205,
            // LgthDupOther 30 and AreaDupOther 60. A pair outside these four adds nothing.
            if (pathUse.Equals("POP") && pathLocation.Equals("ROAD"))
            {
                pathInventory.LgthPopRoad += totalLength;
                pathInventory.AreaPopRoad += totalArea;
            }
            else
            {
                if (pathUse.Equals("DUP") && pathLocation.Equals("ROAD"))
                {
                    pathInventory.LgthDupRoad += totalLength;
                    pathInventory.AreaDupRoad += totalArea;
                }
                else
                {
                    if (pathUse.Equals("DUP") && pathLocation.Equals("OTHER"))
                    {
                        pathInventory.LgthDupOther += totalLength;
                        pathInventory.AreaDupOther += totalArea;
                    }
                    else
                    {
                        if (pathUse.Equals("POP") && pathLocation.Equals("OTHER"))
                        {
                            pathInventory.LgthPopOther += totalLength;
                            pathInventory.AreaPopOther += totalArea;
                        }
                    }
                }
            }
        }

        public override void PostProcessing()
        {
            // Writes every merged record to Filepath in one call.
            DataExchange.Export(Filepath, _nodes.ToArray());
        }
    }
}
