/*
 * Defines a public patch that queues PatchHelper commands altering lineNumber in
 * SewerageLowPressure and its archived table to varchar, with 254 as the numeric argument.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    public class AlterLineNumberLengthOfSewerageLowPressure : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("c80a1aac-9226-4022-b934-f29209b7f56c"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of SewerageLowPressure from 10 to 254"; }
        }

        public AlterLineNumberLengthOfSewerageLowPressure()
        {
            IgnoreError = false;

            // This class is declared public, while most patches here use default access. Its
            // commands are the same pair of varchar, 254 alterations.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure", "lineNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerageLowPressure_archived", "lineNumber", "varchar", 254, true));
        }
    }
}
