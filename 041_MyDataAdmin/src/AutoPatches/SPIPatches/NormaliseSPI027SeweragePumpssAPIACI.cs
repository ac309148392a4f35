/*
 * Declares one SQL patch whose constructor passes its command list and the SeweragePumps table
 * name to PatchHelperOneShot.MigrateAPIACItoNewColumns and queues nothing further.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI027SeweragePumpssAPIACI : SqlPatch
    {
        public NormaliseSPI027SeweragePumpssAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "SeweragePumps");
            //====================================================
        }

        /// <summary>
        /// Parsed anew from one constant literal each time, so all reads give equal Guid values.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{A7D51F0A-76C0-40C9-9131-A8395C3F80D7}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 027 - Sewerage Pumps migrate API/ACI"; }
        }
    }
}
