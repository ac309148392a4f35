/*
 * Queues the floor SPI conversion for BuildingsInfrastructure and its _archived copy, using
 * floorPattern and floorCondition. It then sets floorUnit to 1 on chosen rows. On the live table
 * the only test is a positive floorURR. The archived update uses the same list with a floorRV test
 * added. One list object is reused for both commands.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI179BuildingsInfrastructurefloorSPIUnit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{6A076658-9201-468B-A5BA-6C643DDC58DB}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 179 - Buildings Infrastructure: SPI floorCondition"; }
        }

        public NormaliseSPI179BuildingsInfrastructurefloorSPIUnit()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "BuildingsInfrastructure",
                                        @"floorSPI", @"floorPattern", @"floorCondition");

            // The first clause is tagged OR. How each Operator joins the clauses is left to the
            // helper.
            List<WhereClauseStructure> whereClause = new List<WhereClauseStructure>()
            {
                new WhereClauseStructure()
                {
                    // string.Format with no arguments returns the text unchanged, so this is the
                    // literal SQL condition. ISNULL maps NULL to 0, so a NULL floorURR fails the
                    // test: 0 > 0 is false.
                    WhereClauseString = string.Format("ISNULL([floorURR],0) >0"),
                    Operator = SqlConditionalOperator.OR
                }
            };

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure", @"1", "floorUnit", whereClause, true, true));
            // The floorRV clause is added only after the live-table command is built, so it
            // applies only to the archived update. There, a row with floorURR 5 but a NULL floorRV
            // gives 0 > 0, which fails this clause.
            whereClause.Add(new WhereClauseStructure() { WhereClauseString = string.Format("ISNULL([floorRV],0) >0"), Operator = SqlConditionalOperator.AND });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure_archived", @"1", "floorUnit", whereClause, true, true));

            // The list is emptied only after both commands have been built from it.
            whereClause.Clear();
        }
    }
}
