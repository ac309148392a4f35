/*
 * Queues a PatchHelper.DropColumn_Command result for each of twelve columns on Pathways, then on
 * Pathways_archived, 24 in total. The constructor builds the names and walks them once per table,
 * live table first. ID and Description return fixed values.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    /// <summary>
    /// No access modifier is given, so the class is internal.
    /// </summary>
    class RemoveHealthColumns061_Pathways : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                return new Guid("28a24a3d064145669c02211d22e3ffb6");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from Pathways";
            }
        }

        public RemoveHealthColumns061_Pathways()
        {
            IgnoreError = false;
            try
            {
                // mainHealth and miscHealth pairs sit between OCIHealth and the API, ACI and ORI
                // columns, six Range and six Factor names.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "mainHealthRange",
                    "miscHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "OCIHealthFactor",
                    "mainHealthFactor",
                    "miscHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor"
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Pathways", column))));
                // Same names again for the archived table, so the two tables get matching drops.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("Pathways_archived", column))));
            }
            catch (System.Exception e)
            {
                // Logged and swallowed. Commands already added before a failure are kept in
                // SqlQueryCommand.
                Logger.Error(e);
            }
        }
    }
}
