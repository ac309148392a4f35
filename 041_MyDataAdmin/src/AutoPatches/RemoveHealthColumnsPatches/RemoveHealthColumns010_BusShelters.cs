/*
 * Defines a SqlPatch subclass whose constructor passes each of sixteen listed column names to
 * PatchHelper.DropColumn_Command, first for BusShelters and then for BusShelters_archived. Each
 * result is added to the inherited SqlQueryCommand in list order.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns010_BusShelters : MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("3429f7f0-2a13-46ab-872b-5e8f2f858c61");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from BusShelters";
            }
        }
       

        
       
        public RemoveHealthColumns010_BusShelters()
        {


            // Set before the try block, so the flag holds even if building the commands throws.
            IgnoreError = false;

            try
            {
                // Each ...Range name has a matching ...Factor name. The 16 names give 32 commands,
                // 16 per table.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "floorHealthRange",
                    "envelopeHealthRange",
                    "fitoutsHealthRange",
                    "roofHealthRange",
                    "APIRange",
                    "ACIRange",
"ORIRange",
"OCIHealthFactor",
"floorHealthFactor",
"envelopeHealthFactor",
"fitoutsHealthFactor",
"roofHealthFactor",
"APIFactor",
"ACIFactor",
"ORIFactor",    
                };

      
                
                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BusShelters", column));
                });

                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BusShelters_archived", column));
                });
            }
            catch (Exception e)
            {

                // Exceptions are logged and swallowed. The object is still created, and
                // SqlQueryCommand keeps any commands queued before the throw.
                Logger.Error(e);
            }
        }




   


      

    }
}
