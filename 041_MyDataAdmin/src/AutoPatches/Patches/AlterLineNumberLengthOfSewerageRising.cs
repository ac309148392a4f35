/*
 * Defines a public patch that queues PatchHelper commands altering lineNumber in SewerageRising
 * and SewerageRising_archived to varchar, with 254 as the numeric argument.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    public class AlterLineNumberLengthOfSewerageRising : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("3bd5bfdf-9cd9-4a64-a9b7-0ff66a43ca77"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of SewerageRising from 10 to 254"; }
        }

        public AlterLineNumberLengthOfSewerageRising()
        {
            IgnoreError = false;

            // Each table gets one command with "varchar", 254 and true, live table first, then
            // archived.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising", "lineNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageRising_archived", "lineNumber", "varchar", 254, true));
        }
    }
}
