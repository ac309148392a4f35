/*
 * Defines a single SQL patch. Its constructor gives PatchHelperOneShot.MigrateAPIACItoNewColumns
 * the patch's command list and the table name WaterReservoirs, and adds no other statement.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI023WaterReservoirssAPIACI : SqlPatch
    {
        public NormaliseSPI023WaterReservoirssAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterReservoirs");
            //====================================================
        }

        /// <summary>
        /// A fresh Guid is parsed from one fixed literal on every get, so every read compares equal
        /// to the last.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{81FAE2F6-6D05-487F-8D0D-785CE45F264C}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 023 - Water Reservoirs migrate API/ACI"; }
        }
    }
}
