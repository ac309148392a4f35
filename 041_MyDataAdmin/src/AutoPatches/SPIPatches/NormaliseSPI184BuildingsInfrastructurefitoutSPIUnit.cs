/*
 * Queues the fitouts SPI conversion for BuildingsInfrastructure and its _archived copy. It is
 * given fitoutsSPI, fitoutsPattern and the singular-named fitoutCondition column. It then sets
 * fitoutsUnit to 1 on chosen rows: the live table by fitoutsURR alone, and the archived table by
 * fitoutsURR plus fitoutsRV.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI184BuildingsInfrastructurefitoutSPIUnit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{19B7BAEC-9952-41D6-9365-D47532C144F5}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 184 - Buildings Infrastructure: SPI fitoutsCondition"; }
        }

        public NormaliseSPI184BuildingsInfrastructurefitoutSPIUnit()
        {
            IgnoreError = false;

            // The condition column is passed as fitoutCondition, while the SPI, pattern and unit
            // columns all use the fitouts prefix.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "BuildingsInfrastructure",
                                        @"fitoutsSPI", @"fitoutsPattern", @"fitoutCondition");

            // The first clause, tagged OR, is the whole condition for the live-table update.
            List<WhereClauseStructure> whereClause = new List<WhereClauseStructure>()
            {
                new WhereClauseStructure()
                {
                    // string.Format returns this text unchanged since it has no arguments. ISNULL
                    // maps a NULL fitoutsURR to 0, which fails > 0.
                    WhereClauseString = string.Format("ISNULL([fitoutsURR],0) >0"),
                    Operator = SqlConditionalOperator.OR
                }
            };

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure", @"1", "fitoutsUnit", whereClause, true, true));
            // This clause goes in only after the live command, so just the archived update checks
            // fitoutsRV. A row with fitoutsURR 6 and NULL fitoutsRV fails it because 0 > 0 is
            // false.
            whereClause.Add(new WhereClauseStructure() { WhereClauseString = string.Format("ISNULL([fitoutsRV],0) >0"), Operator = SqlConditionalOperator.AND });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure_archived", @"1", "fitoutsUnit", whereClause, true, true));

            // The list is cleared after both commands have been built.
            whereClause.Clear();
        }
    }
}
