/*
 * Defines one SQL patch. Its constructor passes the patch's own command list and the table name
 * WaterTreatFacility to PatchHelperOneShot.MigrateAPIACItoNewColumns and queues nothing else.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI021WaterTreatFacilitysAPIACI : SqlPatch
    {
        public NormaliseSPI021WaterTreatFacilitysAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterTreatFacility");
            //====================================================
        }

        /// <summary>
        /// Each read builds a new Guid from the same literal, so repeated reads return equal
        /// values.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{C09399E2-57B8-4692-901D-183D6164034F}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 021 - Water Treatment Facility migrate API/ACI"; }
        }
    }
}
