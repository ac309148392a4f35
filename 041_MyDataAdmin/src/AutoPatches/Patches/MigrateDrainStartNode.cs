/*
 * Creates a database patch that fills drain start and end nodes from their chainage values, in
 * both Drains and Drains_archived.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    internal class MigrateDrainStartNode : SqlPatch
    {
        #region implementation

        public override Guid ID
        {
            get { return new Guid("3A565F55-639B-48DB-B990-C1E69FED8191"); }
        }

        public override string Description
        {
            get { return "Migrate Drain Start/End Chainage to Start/End Node"; }
        }

        #endregion

        public MigrateDrainStartNode()
        {
            IgnoreError = false;
            // COUNT(DISTINCT) ignores NULLs, so zero means no drain has a startNode, or the table
            // is empty. Only Drains is checked, yet both tables are updated. If even one drain has
            // startNode 'N1', neither table changes.
            SqlQueryCommand.Add(@"IF (SELECT COUNT(DISTINCT startNode) FROM Drains) = 0
                                  BEGIN
                                    UPDATE Drains SET startNode = startChainage
                                    UPDATE Drains_archived SET startNode = startChainage
                                  END");
            // Checked separately from startNode, so end nodes can be filled even when start nodes
            // were left unchanged.
            SqlQueryCommand.Add(@"IF (SELECT COUNT(DISTINCT endNode) FROM Drains) = 0
                                  BEGIN
                                    UPDATE Drains SET endNode = endChainage
                                    UPDATE Drains_archived SET endNode = endChainage
                                  END");

        }
    }
}
