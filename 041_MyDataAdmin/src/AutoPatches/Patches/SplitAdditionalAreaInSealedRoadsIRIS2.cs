/*
 * Clears addArea on SealedRoadsIRIS and its archived table for rows whose formation holds no data,
 * meaning formationURR and carriagewayWidth are both NULL, zero or negative. PatchHelper builds
 * the update from two WhereClauseStructure entries joined by AND, with the literal "NULL" passed
 * where a source column name would go.
 */
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Patch;
using System;
using System.Collections.Generic;

namespace MyData.Admin.AutoPatches.Patches
{
    class SplitAdditionalAreaInSealedRoadsIRIS2 : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{39926902-269E-4718-A8A0-FA924C0A1516}"); }
        }

        public override string Description
        {
            get { return "Sealed Roads IRIS:Remove additional area in formation where no data present"; }
        }

        public SplitAdditionalAreaInSealedRoadsIRIS2()
        {
            List<WhereClauseStructure> collection;

            collection = new List<WhereClauseStructure>()
            { 
                new WhereClauseStructure()
                {
                    WhereClauseString = String.Format("ISNULL(formationURR,0)<=0"),
                    Operator = SqlConditionalOperator.AND
                } 
            };

            // Both conditions must hold. Example: formationURR 0 and carriagewayWidth NULL both
            // read as 0 <= 0, so addArea is cleared. With carriagewayWidth 7, the second test
            // fails and the row keeps its value.
            collection.Add(new WhereClauseStructure()
                {
                    WhereClauseString = String.Format("ISNULL(carriagewayWidth,0) <=0"),
                    Operator = SqlConditionalOperator.AND
                });

            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("SealedRoadsIRIS", "NULL", "addArea", collection, true, true));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("SealedRoadsIRIS_archived", "NULL", "addArea", collection, true, true));

            collection.Clear();
        }
    }
}
