/*
 * Defines a patch that queues PatchHelper commands altering lineNumber in SewerValves and its
 * archived table to varchar, with 254 as the numeric argument.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterLineNumberLengthOfSewerValves : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("64ce5dd1-6e6f-45a4-88c4-c767f1baadef"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of SewerValves from 10 to 254"; }
        }

        public AlterLineNumberLengthOfSewerValves()
        {
            IgnoreError = false;

            // Both tables receive identical "varchar", 254 and true arguments. Only the table name
            // changes.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerValves", "lineNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerValves_archived", "lineNumber", "varchar", 254, true));
        }
    }
}
