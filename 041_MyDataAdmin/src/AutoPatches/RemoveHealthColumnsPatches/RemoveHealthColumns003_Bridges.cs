/*
 * Queues drop-column commands for twenty health range and factor fields defined on BridgesInfo,
 * applied to the live Bridges table and to its archived table. One list feeds two ForEach loops.
 * The first appends a DropColumn_Command result for ClassName per field, and the second does the
 * same for ArchivedClassName. All live-table commands therefore precede the archived ones.
 */
using MyData.Components.Patch;
using MyData.Data.Infos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns003_Bridges : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("2289a12f-3316-46c5-863a-dcc9a61e0ac2"); }
        }

        public override string Description
        {
            get { return "Remove Health Columns from Bridges"; }
        }

        public RemoveHealthColumns003_Bridges()
            : base()
        {
            try
            {
                IgnoreError = false;

                // The list holds ten ranges followed by their ten factors, twenty names in all,
                // which yields 40 commands across the two tables.
                List<string> columns = new List<string>() { BridgesInfo.FIELD_OCIHealthRange, BridgesInfo.FIELD_superStrHealthRange, BridgesInfo.FIELD_subStrHealthRange, BridgesInfo.FIELD_culvertHealthRange, BridgesInfo.FIELD_railHealthRange, BridgesInfo.FIELD_surfaceHealthRange, BridgesInfo.FIELD_miscHealthRange, BridgesInfo.FIELD_APIRange, BridgesInfo.FIELD_ACIRange, BridgesInfo.FIELD_ORIRange, BridgesInfo.FIELD_OCIHealthFactor, BridgesInfo.FIELD_superStrHealthFactor, BridgesInfo.FIELD_subStrHealthFactor, BridgesInfo.FIELD_culvertHealthFactor, BridgesInfo.FIELD_railHealthFactor, BridgesInfo.FIELD_surfaceHealthFactor, BridgesInfo.FIELD_miscHealthFactor, BridgesInfo.FIELD_APIFactor, BridgesInfo.FIELD_ACIFactor, BridgesInfo.FIELD_ORIFactor };
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BridgesInfo.ClassName, column));
                });
                // This pass runs over the same list, so both tables lose exactly the same columns.
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BridgesInfo.ArchivedClassName, column));
                });
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, leaving any commands already added on
                // SqlQueryCommand.
                Logger.Error(ex);
            }
        }

    }
}
