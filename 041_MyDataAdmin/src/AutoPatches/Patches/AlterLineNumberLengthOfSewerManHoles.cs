/*
 * Defines a patch that queues PatchHelper commands altering lineNumber in SewerManHoles and
 * SewerManHoles_archived to varchar, with 254 as the numeric argument.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterLineNumberLengthOfSewerManHoles : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("4dc531f7-462c-410d-a59a-cde2ef2c790d"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of SewerManHoles from 10 to 254"; }
        }

        public AlterLineNumberLengthOfSewerManHoles()
        {
            IgnoreError = false;

            // The same type, size and flag are used for both tables, so the live and archived
            // columns end up matching.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManHoles", "lineNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManHoles_archived", "lineNumber", "varchar", 254, true));
        }
    }
}
