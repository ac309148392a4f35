using MyData.Components.Patch;
using System;
using System.Collections.Generic;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Normalised the Culvert patch.
    /// </summary>
    class NormaliseColumns098CulvertsControlType : SqlPatch
    {

        public NormaliseColumns098CulvertsControlType()
        {
            // Errors are ignored, so a missing table or column here does not stop the rest of the
            // upgrade.
            IgnoreError = true;
            var whereClauses = new List<WhereClauseStructure>
            {
                new WhereClauseStructure
                {
                    // Only rows whose culvertSize reads as a number are copied; other text stays
                    // where it is.
                    WhereClauseString = string.Format("ISNUMERIC([culvertSize]) = 1"),
                    Operator = SqlConditionalOperator.AND
                }
            };

            //Due to the size field has been set to waterway area.
            //Log Number 443
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Culverts", "culvertSize", "waterwayArea", whereClauses, true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Culverts_archived", "culvertSize", "waterwayArea", whereClauses, true, false));

            // The same list object is cleared here after both commands are built.
            whereClauses.Clear();
        }

        /// <summary>
        /// Gets the id.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{4E8345C0-4EEF-461D-B112-859FEF85F2EF}"); }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description
        {
            get { return "Normalise Columns 98 - Culverts control type for Waterway Area"; }
        }
    }
}
