/*
 * Builds one patch for the Kerbs tables, and its constructor fills SqlQueryCommand with five
 * steps. The first two calls and the last two use the same column pair with the names swapped,
 * once for Kerbs and once for Kerbs_archived each time. MigrateScaling sits between those two
 * pairs.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns057KerbsConditions : SqlPatch
    {
        public override Guid ID
        {
            // A new Guid is parsed from the same literal on each read, so every instance reports
            // the same ID.
            get { return new Guid("{29DBE953-4668-4F4C-BAB7-1FDC824B0C7B}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 57 - Kerbs: Conditions"; }
        }

        public NormaliseColumns057KerbsConditions()
        {
            IgnoreError = false;

            //Rename, Migrate data, Rename back
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs", "totalCondition", "condition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs_archived", "totalCondition", "condition", true));
            // This must stay between the forward pair and the reverse pair. It is given Kerbs as
            // both table arguments, and Kerbs_archived gets no matching call.
            PatchHelper.MigrateScaling(SqlQueryCommand, "Kerbs", "Kerbs", "totalCondition", "condition");
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs", "condition", "totalCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs_archived", "condition", "totalCondition", true));
        }
    }
}
