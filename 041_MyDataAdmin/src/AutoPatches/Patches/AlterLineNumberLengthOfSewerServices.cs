/*
 * Defines a patch that queues PatchHelper commands altering lineNumber in SewerServices and
 * SewerServices_archived to varchar, with 254 as the numeric argument.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterLineNumberLengthOfSewerServices : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("3783d533-ae28-4818-9d87-2aaeec09cd89"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of SewerServices from 10 to 254"; }
        }

        public AlterLineNumberLengthOfSewerServices()
        {
            IgnoreError = false;

            // The live table is queued before the archived one. The arguments otherwise match the
            // other lineNumber patches.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices", "lineNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices_archived", "lineNumber", "varchar", 254, true));
        }
    }
}
