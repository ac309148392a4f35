/*
 * Declares one SQL patch. Its constructor passes the inherited command list and the
 * SewerageLowPressure table name to PatchHelperOneShot.MigrateAPIACItoNewColumns and does nothing
 * else.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI031SewerageLowPressuresAPIACI : SqlPatch
    {
        public NormaliseSPI031SewerageLowPressuresAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "SewerageLowPressure");
            //====================================================
        }

        /// <summary>
        /// The same literal is parsed on every get, so the returned Guid is equal on each read.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{C22EE167-3EAA-4AB4-9F8B-06D0482056D6}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 031 - Sewerage Low Pressure migrate API/ACI"; }
        }
    }
}
