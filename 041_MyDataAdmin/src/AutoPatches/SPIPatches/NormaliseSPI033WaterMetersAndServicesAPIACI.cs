/*
 * Defines one SQL patch that passes its command list and the table name WaterMetersAndService to
 * PatchHelperOneShot.MigrateAPIACItoNewColumns. It adds no other statements.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI033WaterMetersAndServicesAPIACI : SqlPatch
    {
        public NormaliseSPI033WaterMetersAndServicesAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterMetersAndService");
            //====================================================
        }

        /// <summary>
        /// Each access parses the same literal into a new Guid, so repeated reads compare equal.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{23144B80-4423-47ED-9B2F-94D93858772F}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 033 - Water Meters And Service migrate API/ACI"; }
        }
    }
}
