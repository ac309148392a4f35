/*
 * Defines one SQL patch that passes its command list and the WaterMains table name to
 * PatchHelperOneShot.MigrateAPIACItoNewColumns and queues nothing else.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI037WaterMainsAPIACI : SqlPatch
    {
        public NormaliseSPI037WaterMainsAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterMains");
            //====================================================
        }

        /// <summary>
        /// A new Guid is parsed from a constant literal on each get, so reads compare equal.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{28B192B9-6354-4E91-AAAF-25585278090D}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 037 - Water Mains migrate API/ACI"; }
        }
    }
}
