/*
 * Queues drop-column commands for the BuildingsFunctionalSpaces table and its archived table,
 * following the same two-pass pattern as the other RemoveHealthColumns patches. One list is walked
 * twice with ForEach. The first pass targets ClassName and the second targets ArchivedClassName.
 */
using MyData.Components.Patch;
using MyData.Data.Infos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns007_BuildingsFunctionalSpaces : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("50460a3a-5320-4edd-a178-3df9fe14fc5e"); }
        }

        public override string Description
        {
            get { return "Remove Health Columns from BuildingsFunctionalSpaces"; }
        }

        public RemoveHealthColumns007_BuildingsFunctionalSpaces()
            : base()
        {
            try
            {
                IgnoreError = false;

                // The list holds a single entry, so each pass adds exactly one command: one for
                // the live table and one for the archived table.
                List<string> columns = new List<string>() { "" };
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsFunctionalSpacesInfo.ClassName, column));
                });
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsFunctionalSpacesInfo.ArchivedClassName, column));
                });
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. A command added by the first pass stays
                // on SqlQueryCommand.
                Logger.Error(ex);
            }
        }

    }
}
