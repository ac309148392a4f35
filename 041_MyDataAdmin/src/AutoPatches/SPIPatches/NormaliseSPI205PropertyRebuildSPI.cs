/*
 * Replaces the mainSPI column on Property and on Property_archived. On each table it first drops
 * the column and then adds it back as a float column, using the arguments 0 and true.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI205PropertyRebuildSPI : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("{B5D3E7B4-F4B5-44E0-B756-DB2526D92C7C}"); }
        }

        public override string Description
        {
            get {return "Service Potential Index Upgrade 205 - Property: rebuild SPI";}
        }

        public NormaliseSPI205PropertyRebuildSPI()
        {
            IgnoreError = false;

            // Drop comes before add on each table because both commands use the same column name,
            // so any existing mainSPI values are discarded rather than converted.
            SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Property", "mainSPI"));
            SqlQueryCommand.Add(PatchHelper.AddColumnCommand("Property", "mainSPI", "float", 0, true));
            SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Property_archived", "mainSPI"));
            SqlQueryCommand.Add(PatchHelper.AddColumnCommand("Property_archived", "mainSPI", "float", 0, true));
        }
        #endregion
    }
}
