/*
 * Defines one SQL patch that sends its command list and the table name WaterPlantAndEquipment to
 * PatchHelperOneShot.MigrateAPIACItoNewColumns. No other statement is added.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI029WaterPlantAndEquipmentsAPIACI : SqlPatch
    {
        public NormaliseSPI029WaterPlantAndEquipmentsAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterPlantAndEquipment");
            //====================================================
        }

        /// <summary>
        /// A new Guid is built from the same literal on every get, so all reads return an equal
        /// value.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{76FA818E-FDDB-4C20-8F37-0E743CC54601}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 029 - Water Plant And Equipment migrate API/ACI"; }
        }
    }
}
