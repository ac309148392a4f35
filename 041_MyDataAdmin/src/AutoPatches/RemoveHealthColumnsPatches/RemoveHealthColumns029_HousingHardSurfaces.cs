/*
 * Defines a SqlPatch subclass that, at construction, adds PatchHelper.DropColumn_Command results
 * for ten listed columns to the inherited SqlQueryCommand. The HousingHardSurfaces commands come
 * first, then the HousingHardSurfaces_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns029_HousingHardSurfaces : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("31b91bdf-2fce-407c-b5f2-36bf08779973");
            }
        }
      
        public override string Description
        {
            get
            {
                return "Remove Health Columns from HousingHardSurfaces";
            }
        }
    

        
       
        public RemoveHealthColumns029_HousingHardSurfaces()
        {

            // Set before the try, so the flag is assigned whatever follows.
            IgnoreError = false;

            try
            {
                // Five range names and their five matching factor names give 20 commands across
                // both tables.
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
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingHardSurfaces", column));
                });

                // Same list in the same order, queued after all commands for the first table.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingHardSurfaces_archived", column));
                });
            }
            catch (Exception e)
            {

                // Exceptions are logged and not rethrown, so commands added before a failure stay
                // queued.
                Logger.Error(e);
            }
        }

        
      

    }
}
