/*
 * Exports the visible rows of the sealed-elements IRIS table to a text file, with one RoadElement
 * record per row. PreLoadingUI checks that the asset category exists and shows an error box if it
 * does not. Loading reads the rows into a DataTable using column aliases. Processing maps each row
 * into a record appended to a shared list. PostProcessing writes that list to Filepath, and
 * PostProcessingUI reports how many records were collected. PreProcessing creates the list, so it
 * must run before Processing, PostProcessing and PostProcessingUI.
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
    public class RoadElementHandler : BaseIrisExportHandler
    {
        /// <summary>
        /// Supplies connections for Loading; each Loading call opens its own connection and
        /// disposes it when done.
        /// </summary>
        private readonly IDatabaseService _factory;
        /// <summary>
        /// Queried only in PreLoadingUI, to confirm the asset category exists before any loading
        /// starts.
        /// </summary>
        private readonly IAssetRegisterService _provider;
        /// <summary>
        /// Records accumulated by Processing; null until PreProcessing runs, and each PreProcessing
        /// call replaces it with a fresh empty list.
        /// </summary>
        private List<RoadElement> _nodes;

        public RoadElementHandler(IDatabaseService factory, IAssetRegisterService provider, IVariableManagerService variableManagerService) : base(variableManagerService)
        {
            // Suffix for this export's output file; the road group handler uses "_road.txt"
            // instead.
            FileSuffix = "_element.txt";
            _factory = factory;
            _provider = provider;
        }

        public override string Title
        {
            get { return "IRIS Road Element Export"; }
        }

        public override string Overview
        {
            get { return "Export standard IRIS Road Element file for Main Roads Western Australia."; }
        }

        public override bool PreLoadingUI(IWin32Window parent)
        {
            // Returning false stops the export from going ahead; the user sees the error box
            // before that.
            if (_provider.ContainsAsset("SealedElementsIRIS")) return true;

            MessageBox.Show(parent, "Unable to find Element category that supports IRIS Export.",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            return false;
        }

        public override DataTable Loading()
        {
            //underlying table must be escapsulated by quoted because it doesn't fit the parameter naming convention.
            //They are tables, not field, using square bracket to quote it.

            DataTable table = new DataTable("Road Element");

            using (var conn = _factory.CreateConnection())
            {
                conn.Open();
                using (var cmd = conn.CreateCommand())
                {
                    // ElementLength is computed in SQL, so startChainage 120 and endChainage 470
                    // give 350. The aliases are the exact column names read back in Processing.
                    // Only rows with invisible = 0 are selected.
                    cmd.CommandText =
                         @"SELECT roadNumber AS RoadNumber, (endChainage - startChainage) AS ElementLength, IRIScarriagewayCode AS Carriageway, startChainage AS MetersStart, irisNO as ElementSequenceNo, elementType AS ElementType, intStart AS StartLgNodeId, exitlegNo AS ExitLegNo, intEnd AS EndLgNodeId, approachlegNo AS ApproachLegNo, clob AS WellKnownText FROM [SealedElementsIRIS] WHERE [invisible] = 0";

                    // Load copies the reader's rows into the table, so the table still holds its
                    // data after the command and connection are disposed.
                    table.Load(cmd.ExecuteReader());
                }   
            }

            return table;
        }

        public override void PreProcessing()
        {
            _nodes = new List<RoadElement>();
        }

        public override void PostProcessingUI(IWin32Window parent)
        {
            // The count is the number of records collected in Processing, one per loaded row, not
            // a count confirmed by the file write.
            var msg = string.Format("Exported {0} Road Element records.", _nodes.Count);

            MessageBox.Show(parent, msg,
                            "Export Stat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public override void Processing(DataRow dataRow)
        {
            // Every column name here must match an alias in Loading; a name that is missing from
            // the table makes the DataRow indexer throw.
            var record = new RoadElement
                             {
                                 RoadNo = dataRow["RoadNumber"].ConvertToString(),
                                 Length = dataRow["ElementLength"].ConvertToInt32(),
                                 CarriageWay = dataRow["Carriageway"].ConvertToString(),
                                 MetresStart =  dataRow["MetersStart"].ConvertToDouble(),
                                 ElementSequenceNo = dataRow["ElementSequenceNo"].ConvertToInt32(),
                                 ElementType = dataRow["ElementType"].ConvertToString(),
                                 StartLgNodeId = dataRow["StartLgNodeId"].ConvertToInt32(),
                                 ExitLegNo = dataRow["ExitLegNo"].ConvertToString(),
                                 EndLgNodeId = dataRow["EndLgNodeId"].ConvertToInt32(),
                                 ApproachLegNo = dataRow["ApproachLegNo"].ConvertToString(),
                                 WellKnownText = dataRow["WellKnownText"].ConvertToString()                                 
                             };
            // Records keep the order the reader returned them in, and no duplicates are removed.
            _nodes.Add(record);
        }

        public override void PostProcessing()
        {
            // Writes all collected records in one call; if the query returned no rows, an empty
            // array is passed.
            DataExchange.Export(Filepath, _nodes.ToArray());            
        }
    }
}
