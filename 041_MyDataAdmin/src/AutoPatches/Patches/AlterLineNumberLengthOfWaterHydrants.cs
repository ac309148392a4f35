/*
 * Defines a patch that queues PatchHelper commands altering lineNumber in WaterHydrants and
 * WaterHydrants_archived to varchar, with 254 as the numeric argument.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterLineNumberLengthOfWaterHydrants : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("9bea330f-8817-4a2b-9375-b08e1df11980"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of WaterHydrants from 10 to 254"; }
        }

        public AlterLineNumberLengthOfWaterHydrants()
        {
            IgnoreError = false;

            // The arguments match the sewer lineNumber patches. Only the table names differ.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterHydrants", "lineNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterHydrants_archived", "lineNumber", "varchar", 254, true));
        }
    }
}
