/*
 * Exports one RoadGroup record per road number, giving its name plus its start and end terminus,
 * from the roads table named by RoadsTableName. PreLoadingUI checks that this table's asset
 * category exists. Loading runs a query that, among visible rows, picks the row with the lowest
 * start chainage and the row with the highest end chainage for each road. Processing turns each
 * result row into a record in a shared list. PostProcessing writes the list to Filepath, and
 * PostProcessingUI shows the count. PreProcessing creates the list, so it must run before
 * Processing and both post-processing calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Integration.IRIS;
using MyData.Components.Services;
using MyData.Util;

namespace MyData.Core.IRIS
{
    public class RoadGroupHandler : BaseIrisExportHandler
    {
        private readonly IDatabaseService _factory;
        private readonly IAssetRegisterService _provider;
        /// <summary>
        /// Null until PreProcessing runs; each PreProcessing call starts a fresh empty list.
        /// </summary>
        private List<RoadGroup> _nodes;

        public RoadGroupHandler(IDatabaseService factory, IAssetRegisterService provider, IVariableManagerService variableManagerService) : base(variableManagerService)
        {
            // Suffix for this export's output file, keeping it apart from the element export's
            // "_element.txt".
            FileSuffix = "_road.txt";
            _factory = factory;
            _provider = provider;
        }

        public override string Title
        {
            get { return "IRIS Road Group Export"; }
        }

        public override string Overview
        {
            get { return "Export standard IRIS Road Group file for Main Roads Western Australia."; }
        }

        public override bool PreLoadingUI(IWin32Window parent)
        {
            // Uses RoadsTableName, the same name substituted into the query in Loading, so the
            // check and the query target one table.
            if (_provider.ContainsAsset(RoadsTableName)) return true;

            MessageBox.Show(parent, "Unable to find Roads category that supports IRIS Export.",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            return false;
        }

        public override DataTable Loading()
        {
            //underlying table must be escapsulated by quoted because it doesn't fit the parameter naming convention.
            //They are tables, not field, using square bracket to quote it.

            DataTable table = new DataTable("Road Group");

            using (var conn = _factory.CreateConnection())
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    // Subquery T takes endRoad and roadName from the row whose endChainage is the
                    // road's maximum, and subquery S takes startRoad from the row whose
                    // startChainage is the minimum. Joining on roadNumber pairs them, so sections
                    // 0–500 and 500–1200 give startRoad from the first and endRoad from the
                    // second. If several rows tie on a chainage and differ in name or terminus,
                    // DISTINCT can still leave more than one row for a road. Replace swaps every
                    // occurrence of the bracketed placeholder for RoadsTableName.
                    cmd.CommandText =
                        @"SELECT DISTINCT T.roadNumber, T.roadName, S.startRoad, T.endRoad 
                                         FROM 
                                         (SELECT Road.roadNumber, Road.roadName, Road.endRoad FROM (SELECT roadNumber, MAX(endChainage) AS MaxEndChainage FROM [SealedRoadsIRIS] WHERE invisible = 0 GROUP BY roadNumber) AS EndRoadTable 
                                         INNER JOIN [SealedRoadsIRIS] AS Road ON EndRoadTable.roadNumber = Road.roadNumber AND EndRoadTable.MaxEndChainage = Road.endChainage AND Road.invisible = 0) AS T 
                                         INNER JOIN 
                                         (SELECT Road.roadNumber, Road.roadName, Road.startRoad FROM (SELECT roadNumber, MIN(startChainage) AS MinStartChainage FROM [SealedRoadsIRIS] WHERE invisible = 0 GROUP BY roadNumber) AS StartRoadTable 
                                         INNER JOIN [SealedRoadsIRIS] AS Road ON StartRoadTable.roadNumber = road.roadNumber AND StartRoadTable.MinStartChainage = Road.startChainage AND Road.invisible = 0) AS S 
                                         on T.roadNumber = S.roadNumber".Replace("[SealedRoadsIRIS]", RoadsTableName);

                    // The rows are copied into the table before the reader, command and connection
                    // are disposed.
                    table.Load(cmd.ExecuteReader());
                }
            }

            return table;
        }

        public override void PreProcessing()
        {
            _nodes = new List<RoadGroup>();
        }

        public override void PostProcessingUI(IWin32Window parent)
        {
            // Counts the records collected in Processing, which is one per row the query returned.
            var msg = string.Format("Exported {0} Road Group records.", _nodes.Count);

            MessageBox.Show(parent, msg,
                            "Export Stat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public override void Processing(DataRow dataRow)
        {
            // Column names must match the outer SELECT's columns (roadNumber, roadName, startRoad,
            // endRoad); a name missing from the table makes the indexer throw.
            var record = new RoadGroup
                             {
                                 RoadNo = dataRow["roadNumber"].ConvertToString(),
                                 RoadName = dataRow["roadName"].ConvertToString(),
                                 StartTerminus = dataRow["startRoad"].ConvertToString(),
                                 EndTerminus = dataRow["endRoad"].ConvertToString()
                             };
            _nodes.Add(record);
        }

        public override void PostProcessing()
        {
            // Writes all collected records at once; an empty array is passed when the query
            // returned nothing.
            DataExchange.Export(Filepath, _nodes.ToArray());            
        }
    }
}
