/*
 * Queues the fire SPI conversion for BuildingsInfrastructure and its _archived copy, from
 * firePattern and fireCondition. It then sets fireUnit to 1 on matching rows. The live table is
 * tested on fireURR alone. The archived table is tested on fireURR and fireRV through the same
 * list, which grows by one clause between the two updates.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI183BuildingsInfrastructurefireSPIUnit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{01256A42-0682-4270-8F9E-EBA52D5DF8C8}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 183 - Buildings Infrastructure: SPI fireCondition"; }
        }

        public NormaliseSPI183BuildingsInfrastructurefireSPIUnit()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "BuildingsInfrastructure",
                                        @"fireSPI", @"firePattern", @"fireCondition");

            // The list begins with a single clause tagged OR. The helper decides how Operator
            // values combine clauses.
            List<WhereClauseStructure> whereClause = new List<WhereClauseStructure>()
            {
                new WhereClauseStructure()
                {
                    // With no placeholders, string.Format returns the text as written. ISNULL
                    // makes a NULL fireURR count as 0, and 0 > 0 is false.
                    WhereClauseString = string.Format("ISNULL([fireURR],0) >0"),
                    Operator = SqlConditionalOperator.OR
                }
            };

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure", @"1", "fireUnit", whereClause, true, true));
            whereClause.Add(new WhereClauseStructure() { WhereClauseString = string.Format("ISNULL([fireRV],0) >0"), Operator = SqlConditionalOperator.AND });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure_archived", @"1", "fireUnit", whereClause, true, true));

            // The list is emptied after both commands have been built from it.
            whereClause.Clear();
        }
    }
}
