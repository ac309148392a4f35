/*
 * Copies each Sealed Roads IRIS row's single addArea value into the per-layer additional-area
 * column of every layer that holds data. The layers are handled in turn: seal (surfaceAddArea),
 * pavement sub-base (pavSubBaseAddArea) and pavement base (pavBaseAddArea). For each layer, a
 * two-condition filter is built from WhereClauseStructure entries and turned into SQL by
 * PatchHelper. Every layer's command is added twice, once for SealedRoadsIRIS and once for
 * SealedRoadsIRIS_archived, with the same filter.
 */
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Patch;
using System;
using System.Collections.Generic;


namespace MyData.Admin.AutoPatches.Patches
{
    class SplitAdditionalAreaInSealedRoadsIRIS : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{57538DA1-6CE5-4B93-AC4C-948F5C325B00}"); }
        }

        public override string Description
        {
            get { return "Sealed Roads IRIS:Migrate additional area too component additional areas"; }
        }

        public SplitAdditionalAreaInSealedRoadsIRIS()
        {
            // A single variable is reused for all three layers; each layer assigns it a new list
            // before building its commands.
            List<WhereClauseStructure> collection;

            //'Seal layer
            //'if (COALESCE(SurfaceURR,0) > 0) or (SealWidth > 0) 
            //'Then copy addArea into surfaceAddArea

            collection = new List<WhereClauseStructure>()
            { 
                new WhereClauseStructure()
                {
                    // ISNULL maps a NULL width to 0, so a row with no seal width simply fails this
                    // test instead of giving an unknown comparison.
                    WhereClauseString = String.Format("ISNULL(sealWidth,0) > 0"),
                    Operator = SqlConditionalOperator.OR
                } 
            };

            // Both entries carry the OR operator, so a row with sealWidth NULL and surfaceURR 2
            // qualifies through this clause alone.
            collection.Add(new WhereClauseStructure()
                {
                    WhereClauseString = String.Format("ISNULL(surfaceURR,0) > 0"),
                    Operator = SqlConditionalOperator.OR
                });

            // The arguments are the table, the source column, the target column and then the
            // filter. The two trailing flags are the same for all three layers.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("SealedRoadsIRIS", "addArea", "surfaceAddArea", collection, true, false));
            // Same update on the archived table, so archived rows get the same split.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("SealedRoadsIRIS_archived", "addArea", "surfaceAddArea", collection, true, false));

            collection.Clear();


            //'Sub Base layer
            //'if (COALESCE(PavSubbaseWidth,0) > 0) or (COALESCE(pavSubbaseURR,0) >0) 
            //'Then copy addArea into pavSubBaseAddArea

            collection = new List<WhereClauseStructure>()
            { 
                new WhereClauseStructure()
                {
                    WhereClauseString = String.Format("ISNULL(pavSubBaseWidth,0) > 0"),
                    Operator = SqlConditionalOperator.OR
                } 
            };

            collection.Add(new WhereClauseStructure()
                {
                    WhereClauseString = String.Format("ISNULL(pavSubbaseURR,0) >0"),
                    Operator = SqlConditionalOperator.OR
                });

            // A row can match more than one layer. In that case the same addArea value is copied
            // into every matching layer column.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("SealedRoadsIRIS", "addArea", "pavSubBaseAddArea", collection, true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("SealedRoadsIRIS_archived", "addArea", "pavSubBaseAddArea", collection, true, false));

            collection.Clear();


            //'Base
            //'if (COALESCE(PavementURR,0) > 0) or (COALESCE(TrafWidth,0) > 0)
            //'Then copy addArea into pavBaseAddArea

            collection = new List<WhereClauseStructure>()
            { 
                new WhereClauseStructure()
                {
                    // Base layer filter: pavementURR or trafWidth above zero, with NULL treated as
                    // 0.
                    WhereClauseString = String.Format("ISNULL(pavementURR,0) > 0"),
                    Operator = SqlConditionalOperator.OR
                } 
            };

            collection.Add(new WhereClauseStructure()
                {
                    WhereClauseString = String.Format("ISNULL(trafWidth,0) >0"),
                    Operator = SqlConditionalOperator.OR
                });

            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("SealedRoadsIRIS", "addArea", "pavBaseAddArea", collection, true, false));
            // Last pair of commands; it follows the seal and sub-base pairs in queue order.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("SealedRoadsIRIS_archived", "addArea", "pavBaseAddArea", collection, true, false));

            collection.Clear();
        }
    }
}
