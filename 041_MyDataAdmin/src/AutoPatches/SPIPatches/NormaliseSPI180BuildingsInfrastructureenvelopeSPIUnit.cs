/*
 * Queues the envelope SPI conversion for BuildingsInfrastructure and its _archived copy, based on
 * envelopePattern and envelopeCondition. It then sets envelopeUnit to 1 on rows chosen by a
 * where-clause list. The live table is tested on envelopeURR only. The archived table is also
 * tested on envelopeRV, which is added to the same list.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI180BuildingsInfrastructureenvelopeSPIUnit : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{59E2F83B-C648-4E13-83FD-0AF1878EFCEA}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 180 - Buildings Infrastructure: SPI envelopeCondition"; }
        }

        public NormaliseSPI180BuildingsInfrastructureenvelopeSPIUnit()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "BuildingsInfrastructure",
                                        @"envelopeSPI", @"envelopePattern", @"envelopeCondition");

            // The list starts with one clause tagged OR, and that single clause is all the
            // live-table update uses.
            List<WhereClauseStructure> whereClause = new List<WhereClauseStructure>()
            {
                new WhereClauseStructure()
                {
                    // The text has no placeholders, so string.Format returns it unchanged. ISNULL
                    // turns a NULL envelopeURR into 0, and 0 > 0 is false, so such rows do not
                    // match.
                    WhereClauseString = string.Format("ISNULL([envelopeURR],0) >0"),
                    Operator = SqlConditionalOperator.OR
                }
            };

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure", @"1", "envelopeUnit", whereClause, true, true));
            // Adding this clause between the two calls limits it to the archived update. A row
            // with envelopeURR 3 and envelopeRV 0 fails this clause because 0 > 0 is false.
            whereClause.Add(new WhereClauseStructure() { WhereClauseString = string.Format("ISNULL([envelopeRV],0) >0"), Operator = SqlConditionalOperator.AND });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BuildingsInfrastructure_archived", @"1", "envelopeUnit", whereClause, true, true));

            // The list is cleared once both update commands have been built from it.
            whereClause.Clear();
        }
    }
}
