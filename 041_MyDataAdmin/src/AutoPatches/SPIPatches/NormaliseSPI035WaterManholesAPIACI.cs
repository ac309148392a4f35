/*
 * Declares one SQL patch whose constructor hands the WaterManholes table name and its own command
 * list to PatchHelperOneShot.MigrateAPIACItoNewColumns.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI035WaterManholesAPIACI : SqlPatch
    {
        public NormaliseSPI035WaterManholesAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterManholes");
            //====================================================
        }

        /// <summary>
        /// Every read parses the same literal, so the Guid returned is always equal.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{24CA5600-DA29-412A-B5EE-FF0DD9BA7F20}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 035 - Water Manholes migrate API/ACI"; }
        }
    }
}
