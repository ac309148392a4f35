/*
 * Defines a SqlPatch subclass that, at construction, queues PatchHelper.DropColumn_Command results
 * for ten listed columns in the inherited SqlQueryCommand. The Fences commands come first, then
 * the Fences_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns023_Fences : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("9a0c1a78-b20f-431e-823f-1f7b56d5ec77");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Fences";
            }
        }

       

        
       
        public RemoveHealthColumns023_Fences()
        {

            // Assigned before the try, so it is set whatever the block below does.
            IgnoreError = false;

            try
            {
                // Each of the five ...Range names has a ...Factor twin, so 20 commands result.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "mainHealthRange",
                   "APIRange",
"ACIRange",
"ORIRange",
"OCIHealthFactor",
"mainHealthFactor",
"APIFactor",
"ACIFactor",
"ORIFactor"

                };

                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Fences", column));
                });

                // A second pass in the same order, for Fences_archived.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Fences_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logs the exception and swallows it, so commands queued before the failure
                // remain.
                Logger.Error(e);
            }
        }

       
      
      

    }
}
