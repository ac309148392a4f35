/*
 * Defines a SqlPatch subclass that, at construction, queues PatchHelper.DropColumn_Command results
 * for ten listed columns in the inherited SqlQueryCommand. The FleetPlantAndEquipment commands
 * come first, then the FleetPlantAndEquipment_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns025_FleetPlantAndEquipment : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("8bdd5337-6beb-4da8-aa32-d07f922f550b");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from FleetPlantAndEquipment";
            }
        }
       

        
       
        public RemoveHealthColumns025_FleetPlantAndEquipment()
        {

            // Set before the try, so it is assigned even if building fails.
            IgnoreError = false;

            try
            {
                // Five range names plus their five factor counterparts give 20 commands across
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
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("FleetPlantAndEquipment", column));
                });

                // Same list and order for the _archived table, queued after the first table.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("FleetPlantAndEquipment_archived", column));
                });
            }
            catch (Exception e)
            {

                // Exceptions are logged, not rethrown, so earlier commands stay queued.
                Logger.Error(e);
            }
        }

     
       
      

    }
}
