/*
 * Exports intersection nodes from the IntersectionRoads asset table to an IRIS node file.
 * PreLoadingUI stops the export when that table is not registered, and Loading queries its visible
 * rows. Processing turns each row into an IntersectionNode collected in _nodes. PostProcessing
 * passes them all to DataExchange.Export, and PostProcessingUI reports the count. _nodes exists
 * only after PreProcessing, so Processing, PostProcessing and PostProcessingUI depend on it having
 * been called first.
 */
namespace MyData.Core.IRIS
{
    using System.Windows.Forms;
    using System.Data;
    using System.Data.Common;
    using System.Linq;

    using Cysalix.Data.Database;
    using Cysalix.Integration.IRIS;
    using MyData.Components.Services;
    using MyData.Util;

    using MyData.Resource;

    public class IntersectionNodeHandler : BaseIrisExportHandler
    {
        private readonly IDatabaseService _factory;

        private readonly IAssetRegisterService _assetRegisterService;

        private System.Collections.Generic.List<IntersectionNode> _nodes;


        public IntersectionNodeHandler(IDatabaseService factory,
            IAssetRegisterService assetRegisterService,
            IVariableManagerService variableManagerService) : base (variableManagerService)
        {
            // Suffix stored on the base class; it differs from the path export's "_path.txt".
            FileSuffix = "_node.txt";

            _factory = factory;
            _assetRegisterService = assetRegisterService;
        }

        public override string Title
        {
            get { return "IRIS Intersection Node Export"; }
        }

        public override string Overview
        {
            get { return "Export standard IRIS Intersection Node file for Main Roads Western Australia."; }
        }

        public override bool PreLoadingUI(IWin32Window parent)
        {
            // The query reads IntersectionRoads directly, so the export cannot go on unless the
            // asset register has it.
            if (_assetRegisterService.ContainsAsset("IntersectionRoads"))
            {
                return true;
            }

            MessageBox.Show(parent, "Unable to find Intersection category that supports IRIS Export.", "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);

            return false;
        }

        public override DataTable Loading()
        {
            var dataTable = new DataTable("Intersection Node");
            using (DbConnection conn = _factory.CreateConnection())
            {
                conn.Open();
                using (DbCommand command = conn.CreateCommand())
                {
                    var sql = new System.Text.StringBuilder();

                    sql.AppendLine("SELECT ");
                    // These column aliases are the names Processing reads from each row; renaming
                    // one here means changing Processing too.
                    sql.AppendLine("[AssetTable].[assetId] AS [Asset ID],");
                    sql.AppendLine("[AssetTable].[mrwaIntnum] AS [IRIS Node ID],");
                    sql.AppendLine("[AssetTable].[segmentID] AS [Description],");
                    sql.AppendLine("[AssetTable].[eastingGPS] AS [Easting],");
                    sql.AppendLine("[AssetTable].[northingGPS] AS [Northing]");

                    sql.AppendLine("FROM [IntersectionRoads] AS [AssetTable]");
                    // Rows flagged invisible are left out, so they are neither exported nor
                    // counted.
                    sql.AppendLine("WHERE [AssetTable].[invisible] = 0");

                    command.CommandText = sql.ToString();
                    dataTable.Load(command.ExecuteReader());
                }
            }
            return dataTable;
        }

        public override void PreProcessing()
        {
            // A fresh list for each run, so a repeated export does not carry over nodes from the
            // previous one.
            _nodes = new System.Collections.Generic.List<IntersectionNode>();
        }

        public override void PostProcessingUI(IWin32Window parent)
        {
            // One node is added per processed row, so this equals the number of visible
            // intersection rows handled.
            string message = string.Format("{0}{1}", "Exported ",
                string.Concat(_nodes.Count, " Intersection Nodes records."));

            MessageBox.Show(parent, message, "Export Stat", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public override void Processing(DataRow dataRow)
        {
            // The asset id becomes the local node id. The IRIS node id, the description taken from
            // segmentID, the easting and the northing are copied after conversion.
            var intersectionNode = new IntersectionNode
                                       {
                                           LgNodeId = dataRow["Asset ID"].ConvertToInt32(),
                                           IrisNodeId = dataRow["IRIS Node ID"].ConvertToString(),
                                           NodeDescription = dataRow["Description"].ConvertToString(),
                                           Easting = dataRow["Easting"].ConvertToDouble(),
                                           Northing = dataRow["Northing"].ConvertToDouble()
                                       };

            _nodes.Add(intersectionNode);
        }

        public override void PostProcessing()
        {
            // Filepath comes from the base class; every collected node is written in one call.
            DataExchange.Export(Filepath, _nodes.ToArray());
        }
    }
}
