/*
 * Queues two SPI migrations on WaterMains and its archive, the pipe migration first and then the
 * fireplug one. Both are measured against totalCondition. After each migration, archived rows take
 * the matching unit from length or from quantityFireplug. No Pattern column is copied beforehand
 * in this patch.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI038WaterMainsSPI : SqlPatch
    {
        public NormaliseSPI038WaterMainsSPI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterMains", "pipeSPI", "pipePattern",
                                                            "totalCondition");
            // Archived pipeUnit is taken from the length column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMains_archived", "length", "pipeUnit", true,
                                                                      false));

            // The fireplug pass reuses totalCondition, the same condition column that the pipe
            // pass uses.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterMains", "fireplugSPI", "fireplugPattern",
                                                            "totalCondition");
            // Archived fireplugUnit is copied from quantityFireplug, the counterpart of length for
            // the pipe pass.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMains_archived", "quantityFireplug", "fireplugUnit", true,
                                                                      false));
            //====================================================
        }

        public override Guid ID
        {
            get { return new Guid("{5D8E9C23-181F-44E8-884A-A5563DEF1D30}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 038 - Water Mains SPI"; }
        }
    }
}
