/*
 * Queues the internal fitouts SPI conversion for BuildingsInfrastructure and its _archived copy.
 * It uses fitoutsIntSPI, fitoutsIntPattern and fitoutInternalCondition. It then sets
 * fitoutsIntUnit to 1 on rows chosen by a where-clause list. The live table is tested on
 * fitoutsIntURR. The archived table is tested on fitoutsIntURR and fitoutsIntRV, the second clause
 * being added to the same list after the first command.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI186BuildingsInfrastructurefitoutsIntSPIUnit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{F29E91A8-24AA-4747-A3F1-E17780EE0DA0}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 186 - Buildings Infrastructure: SPI fitoutsIntCondition"; }
        }

        public NormaliseSPI186BuildingsInfrastructurefitoutsIntSPIUnit()
        {
            IgnoreError = false;

            // The condition column is named fitoutInternalCondition, unlike the fitoutsInt prefix
            // used by the SPI, pattern and unit columns.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "BuildingsInfrastructure",
                                        @"fitoutsIntSPI", @"fitoutsIntPattern", @"fitoutInternalCondition");

            // The list starts with one clause tagged OR, and the helper joins clauses using their
            // Operator values.
            List<WhereClauseStructure> whereClause = new List<WhereClauseStructure>()
            {
                new WhereClauseStructure()
                {
                    // string.Format with no arguments returns this literal SQL unchanged. A NULL
                    // fitoutsIntURR becomes 0 through ISNULL and fails > 0.
                    WhereClauseString = string.Format("ISNULL([fitoutsIntURR],0) >0"),
                    Operator = SqlConditionalOperator.OR
                }
            };

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure", @"1", "fitoutsIntUnit", whereClause, true, true));
            // This clause is added only after the live command is built, so it narrows just the
            // archived update. For example, fitoutsIntURR 3 with a NULL fitoutsIntRV gives 0 > 0,
            // which fails.
            whereClause.Add(new WhereClauseStructure() { WhereClauseString = string.Format("ISNULL([fitoutsIntRV],0) >0"), Operator = SqlConditionalOperator.AND });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure_archived", @"1", "fitoutsIntUnit", whereClause, true, true));

            // The list is cleared only after both commands have been built from it.
            whereClause.Clear();
        }
    }
}
