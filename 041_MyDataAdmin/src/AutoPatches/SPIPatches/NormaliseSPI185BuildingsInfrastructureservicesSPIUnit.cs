/*
 * Queues the services SPI conversion for BuildingsInfrastructure and its _archived copy. It is
 * given servicesSPI and servicesPattern, with mechanicalCondition as the condition column. It then
 * sets servicesUnit to 1: on the live table where servicesURR is positive, and on the archived
 * table with a servicesRV clause added to the same list.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI185BuildingsInfrastructureservicesSPIUnit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{F88E201C-9832-472D-9376-4BB50049DF17}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 185 - Buildings Infrastructure: SPI servicesCondition"; }
        }

        public NormaliseSPI185BuildingsInfrastructureservicesSPIUnit()
        {
            IgnoreError = false;

            // mechanicalCondition is the condition column passed here, while the SPI, pattern,
            // URR, RV and unit columns use the services prefix.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "BuildingsInfrastructure",
                                        @"servicesSPI", @"servicesPattern", @"mechanicalCondition");

            // This single OR-tagged clause is all the live-table update is built with.
            List<WhereClauseStructure> whereClause = new List<WhereClauseStructure>()
            {
                new WhereClauseStructure()
                {
                    // The text has no placeholders, so string.Format returns it as is. ISNULL
                    // turns a NULL servicesURR into 0, which fails > 0.
                    WhereClauseString = string.Format("ISNULL([servicesURR],0) >0"),
                    Operator = SqlConditionalOperator.OR
                }
            };

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure", @"1", "servicesUnit", whereClause, true, true));
            // This is appended between the two calls, so only the archived update also requires
            // servicesRV. A row with servicesURR 2 and servicesRV 0 fails this clause.
            whereClause.Add(new WhereClauseStructure() { WhereClauseString = string.Format("ISNULL([servicesRV],0) >0"), Operator = SqlConditionalOperator.AND });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure_archived", @"1", "servicesUnit", whereClause, true, true));

            // The list is emptied once both commands have been built from it.
            whereClause.Clear();
        }
    }
}
