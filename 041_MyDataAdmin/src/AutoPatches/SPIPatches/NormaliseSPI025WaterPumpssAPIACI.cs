/*
 * Declares one SQL patch. The constructor hands the WaterPumps table name and the inherited
 * command list to PatchHelperOneShot.MigrateAPIACItoNewColumns, with no further statements of its
 * own.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI025WaterPumpssAPIACI : SqlPatch
    {
        public NormaliseSPI025WaterPumpssAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterPumps");
            //====================================================
        }

        /// <summary>
        /// The Guid is rebuilt from the same literal on each access, so the value never changes
        /// between reads.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{2CDB6A28-F858-40D9-9A70-33E72C8A2730}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 025 - Water Pumps migrate API/ACI"; }
        }
    }
}
