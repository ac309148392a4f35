/*
 * Queues the transport SPI conversion for BuildingsInfrastructure and its _archived copy, using
 * transportPattern and transportCondition. It then sets transportUnit to 1 where conditions hold.
 * For the live table the condition is a positive transportURR. The archived update reuses the same
 * list with a transportRV condition added.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI182BuildingsInfrastructuretransportSPIUnit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{C79D77DD-9242-49FE-BE45-0B05DFACD4A1}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 182 - Buildings Infrastructure: SPI transportCondition"; }
        }

        public NormaliseSPI182BuildingsInfrastructuretransportSPIUnit()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "BuildingsInfrastructure",
                                        @"transportSPI", @"transportPattern", @"transportCondition");

            // Only this first OR-tagged clause is in the list when the live-table command is
            // built.
            List<WhereClauseStructure> whereClause = new List<WhereClauseStructure>()
            {
                new WhereClauseStructure()
                {
                    // This is literal SQL, since string.Format with no arguments returns its text
                    // unchanged. A NULL transportURR becomes 0 through ISNULL, so the row fails >
                    // 0.
                    WhereClauseString = string.Format("ISNULL([transportURR],0) >0"),
                    Operator = SqlConditionalOperator.OR
                }
            };

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure", @"1", "transportUnit", whereClause, true, true));
            // This is added after the live command is built, so only the archived update also
            // checks transportRV. For example, transportURR 4 with transportRV NULL gives 0 for
            // transportRV, and 0 > 0 fails.
            whereClause.Add(new WhereClauseStructure() { WhereClauseString = string.Format("ISNULL([transportRV],0) >0"), Operator = SqlConditionalOperator.AND });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure_archived", @"1", "transportUnit", whereClause, true, true));

            // The list is cleared only after both commands have been built.
            whereClause.Clear();
        }
    }
}
