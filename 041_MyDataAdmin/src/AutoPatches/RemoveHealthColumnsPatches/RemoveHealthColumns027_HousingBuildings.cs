/*
 * Defines a SqlPatch subclass that, when constructed, queues PatchHelper.DropColumn_Command
 * results for ten listed columns in the inherited SqlQueryCommand. The HousingBuildings commands
 * come first, then the HousingBuildings_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns027_HousingBuildings : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("a2a875ed-f9f1-40ae-ae19-d400640ddec4");
            }
        }
     
        public override string Description
        {
            get
            {
                return "Remove Health Columns from HousingBuildings";
            }
        }
      

        
       
        public RemoveHealthColumns027_HousingBuildings()
        {
            // Assigned outside the try, so it is set even if the block below throws.
            IgnoreError = false;

            try
            {
                // Five range names, ERC among them, each paired with a factor name, give 20
                // commands in total.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",              
                    "ERCHealthRange",
                   "APIRange",
"ACIRange",
"ORIRange",
"OCIHealthFactor",
"ERCHealthFactor",
"APIFactor",
"ACIFactor",
"ORIFactor"
                };

                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingBuildings", column));
                });

                // Repeats the list for the _archived table after the first loop.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingBuildings_archived", column));
                });
            }
            catch (Exception e)
            {

                // Any exception is logged and swallowed, leaving earlier commands queued.
                Logger.Error(e);
            }
        }

      
    

     

    }
}
