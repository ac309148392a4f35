/*
 * Queues the roof SPI conversion for BuildingsInfrastructure and its _archived copy, from
 * roofPattern and roofCondition. It then sets roofUnit to the constant 1 on chosen rows. The live
 * table checks only roofURR. The archived table checks roofURR plus a roofRV clause, added to the
 * same reused list after the first command is built.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI181BuildingsInfrastructureroofSPIUnit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{795F9FB9-5CF0-4460-B206-A90A4996270D}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 181 - Buildings Infrastructure: SPI roofCondition"; }
        }

        public NormaliseSPI181BuildingsInfrastructureroofSPIUnit()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "BuildingsInfrastructure",
                                        @"roofSPI", @"roofPattern", @"roofCondition");

            // One clause tagged OR starts the list. Its Operator is read by the helper when the
            // clauses are joined.
            List<WhereClauseStructure> whereClause = new List<WhereClauseStructure>()
            {
                new WhereClauseStructure()
                {
                    // string.Format leaves this placeholder-free text as it is. Because of ISNULL,
                    // a NULL roofURR is treated as 0 and fails the > 0 test.
                    WhereClauseString = string.Format("ISNULL([roofURR],0) >0"),
                    Operator = SqlConditionalOperator.OR
                }
            };

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure", @"1", "roofUnit", whereClause, true, true));
            // This clause is appended after the live command, so it only narrows the archived
            // update. For example, roofURR 2 with roofRV NULL gives ISNULL 0, and 0 > 0 fails.
            whereClause.Add(new WhereClauseStructure() { WhereClauseString = string.Format("ISNULL([roofRV],0) >0"), Operator = SqlConditionalOperator.AND });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure_archived", @"1", "roofUnit", whereClause, true, true));

            // The list is emptied after both commands have been built from it.
            whereClause.Clear();
        }
    }
}
