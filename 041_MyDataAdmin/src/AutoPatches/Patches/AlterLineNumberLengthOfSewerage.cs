/*
 * Defines a patch that queues PatchHelper commands altering lineNumber in Sewerage and
 * Sewerage_archived to varchar, with 254 as the numeric argument.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterLineNumberLengthOfSewerage : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("9d8fb917-08d0-448e-ab11-82b039ee6dde"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of Sewerage from 10 to 254"; }
        }

        public AlterLineNumberLengthOfSewerage()
        {
            IgnoreError = false;

            // The live table comes first, then the archived table, each with the same type, size
            // and flag.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage", "lineNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Sewerage_archived", "lineNumber", "varchar", 254, true));
        }
    }
}
