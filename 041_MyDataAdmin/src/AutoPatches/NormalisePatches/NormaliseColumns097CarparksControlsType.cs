using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Normalised the Carparks control type for Patch fields.
    /// </summary>
    class NormaliseColumns097CarparksControlsType : SqlPatch
    {

        public NormaliseColumns097CarparksControlsType()
        {
            // Set false so a failed copy stops the upgrade.
            IgnoreError = false;
            var whereClauses = new List<WhereClauseStructure>
            {
                new WhereClauseStructure
                {
                    // Only numeric roughnessRaw values are copied, as the target takes numbers.
                    WhereClauseString = string.Format("ISNUMERIC([roughnessRaw]) = 1"),
                    Operator = SqlConditionalOperator.AND
                }
            };

            //Transfer data from roughnessROugh to roughCountRaw
            //Log Number 594, 885
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("CarParks", "roughnessRaw", "roughCountRaw", whereClauses, true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("CarParks_archived", "roughnessRaw", "roughCountRaw", whereClauses, true, false));

            // The list is cleared and reused, so the pavement commands use only the pavementDepth
            // filter.
            whereClauses.Clear();
            whereClauses.Add(new WhereClauseStructure
            {
                WhereClauseString = string.Format("ISNUMERIC([pavementDepth]) = 1"),
                Operator = SqlConditionalOperator.AND
            });


            //Due to the data type of column pavementDepth those values which could not be converted have set to pavement depth raw.
            //Log Number 563, 830
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("CarParks", "pavementDepth", "pavementDepthRaw", whereClauses, true, false));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("CarParks_archived", "pavementDepth", "pavementDepthRaw", whereClauses, true, false));

            whereClauses.Clear();
        }


        public override Guid ID
        {
            get { return new Guid("{702FF60E-83B2-44B2-826B-40CED7BDB5ED}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 97 - control type for Pavement depth raw and Roughness Count Raw"; }
        }
    }
}
