/*
 * Defines a SqlPatch subclass with a fixed ID and description. Its constructor fills the inherited
 * SqlQueryCommand with PatchHelper.DropColumn_Command results for the listed columns, CarParks
 * first and CarParks_archived second.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns012_CarParks : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Parses the same literal on every read, so each read returns an equal Guid.
                return new Guid("ef123e9a-bdc3-482f-82bf-ffba8bfc4568");
            }
        }
      
        public override string Description
        {
            get
            {
                return "Remove Health Columns from CarParks";
            }
        }
       

        
       
        public RemoveHealthColumns012_CarParks()
        {
            // Assigned outside the try, so the flag is set even when building the list fails.
            IgnoreError = false;

            try
            {
                // Ten range names, each with a matching factor name, make 20 entries. That gives
                // 20 commands per table and 40 overall.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "surfaceHealthRange",
                    "pavementHealthRange",
                    "pavSubbaseHealthRange",
                    "formationHealthRange",
                    "USpavementHealthRange",
                    "USpavSubbaseHealthRange",           
                    "APIRange",
                    "ACIRange",
"ORIRange",
"OCIHealthFactor",
"surfaceHealthFactor",
"pavementHealthFactor",
"pavSubbaseHealthFactor",
"formationHealthFactor",
"USpavementHealthFactor",
"USpavSubbaseHealthFactor",
"APIFactor",
"ACIFactor",
"ORIFactor"
                };
                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("CarParks", column));
                });

                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("CarParks_archived", column));
                });
            }
            catch (Exception e)
            {

                // Exceptions are logged, not rethrown, so a partly filled SqlQueryCommand can
                // survive construction.
                Logger.Error(e);
            }
        }

       
      
    }
}
