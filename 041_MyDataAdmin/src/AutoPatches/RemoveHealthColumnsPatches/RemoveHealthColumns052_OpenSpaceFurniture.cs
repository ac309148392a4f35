/*
 * Fills the inherited SqlQueryCommand collection with one PatchHelper.DropColumn_Command result
 * for each column named below, first for OpenSpaceFurniture and then for
 * OpenSpaceFurniture_archived. The constructor does all the work. It builds a ten-name list and
 * walks it twice, which gives 20 commands in list order. ID and Description only return constants.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns052_OpenSpaceFurniture : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // Parsed from 32 hex digits with no hyphens. Each get builds a new Guid, but every
                // one is equal in value.
                return new Guid("b8bea900ae1f4489ae71189bb80a3c34");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from OpenSpaceFurniture";
            }
        }

        public RemoveHealthColumns052_OpenSpaceFurniture()
        {
            // Set first, so the flag is already false even if the try block below throws.
            IgnoreError = false;
            try
            {
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "mainHealthRange",
                    "OCIHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor",
                    "mainHealthFactor"
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("OpenSpaceFurniture", column))));
                // This pass starts only after the live-table pass ends, so the ten archived-table
                // commands come after the first ten.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("OpenSpaceFurniture_archived", column))));
            }
            catch (System.Exception e)
            {
                Logger.Error(e);
            }

        }
    }
}
