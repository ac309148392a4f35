/*
 * Queues drop-column commands for twelve health range and factor fields of BoresInfo on both the
 * live and archived Bores tables. The field list is built once and walked twice with ForEach. Each
 * pass appends one DropColumn_Command result per field to SqlQueryCommand, live table first, then
 * archived.
 */
using MyData.Components.Patch;
using MyData.Data.Infos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns002_Bores : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("f27b3f64-060e-43e8-97f8-e1b1b7ae1a2a"); }
        }

        public override string Description
        {
            get { return "Remove Health Columns from Bores"; }
        }

        public RemoveHealthColumns002_Bores()
            : base()
        {
            try
            {
                IgnoreError = false;

                // There are twelve entries, six ranges and six matching factors, so 24 commands
                // are added in total.
                List<string> columns = new List<string>() { BoresInfo.FIELD_OCIHealthRange, BoresInfo.FIELD_APIRange, BoresInfo.FIELD_ACIRange, BoresInfo.FIELD_ORIRange, BoresInfo.FIELD_boreHealthRange, BoresInfo.FIELD_miscHealthRange, BoresInfo.FIELD_OCIHealthFactor, BoresInfo.FIELD_APIFactor, BoresInfo.FIELD_ACIFactor, BoresInfo.FIELD_ORIFactor, BoresInfo.FIELD_boreHealthFactor, BoresInfo.FIELD_miscHealthFactor };
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BoresInfo.ClassName, column));
                });
                // The second pass reuses the same list, which keeps the archived table's dropped
                // columns identical to the live table's.
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BoresInfo.ArchivedClassName, column));
                });
            }
            catch (Exception ex)
            {
                // This is logged, not rethrown. Whatever was already added to SqlQueryCommand
                // remains.
                Logger.Error(ex);
            }
        }

    }
}
