/*
 * Defines a SqlPatch subclass whose constructor fills the inherited SqlQueryCommand with
 * PatchHelper.DropColumn_Command results for ten listed columns. The Footpaths commands come
 * first, then the Footpaths_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns026_Footpaths : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Parses the same literal each time, so all reads give an equal Guid.
                return new Guid("65707e03-86ec-48d6-8aa0-83b47adf4b6d");
            }
        }
     
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Footpaths";
            }
        }
       

        
       
        public RemoveHealthColumns026_Footpaths()
        {

            IgnoreError = false;

            try
            {
                // Five range names, left and right among them, each have a matching factor name.
                // That makes 10 entries and 20 commands.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",                  
                    "leftHealthRange",
                    "rightHealthRange",
                   "APIRange",
"ACIRange",
"OCIHealthFactor",
"leftHealthFactor",
"rightHealthFactor",
"APIFactor",
"ACIFactor"
                };

                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Footpaths", column));
                });

                // A second pass over the same list, run after all Footpaths commands are queued.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Footpaths_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logged and swallowed, so construction still completes.
                Logger.Error(e);
            }
        }

      
      

    }
}
