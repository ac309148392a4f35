/*
 * Defines a SqlPatch subclass whose constructor fills the inherited SqlQueryCommand with one
 * PatchHelper.DropColumn_Command result per listed column for EquipmentAndPlant. It then repeats
 * the list for EquipmentAndPlant_archived.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns022_EquipmentAndPlant : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Parses the same literal on every read, so all reads return equal Guids.
                return new Guid("d2cdbca4-af39-4152-a326-2273542b4b61");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from EquipmentAndPlant";
            }
        }
      

        
       
        public RemoveHealthColumns022_EquipmentAndPlant()
        {

            IgnoreError = false;

            try
            {
                // Five range names paired with five factor names make 10 entries and 20 commands.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",             
                    "APIRange",
                    "ACIRange",
"ORIRange",
                    "mainHealthRange",
"OCIHealthFactor",
"APIFactor",
"ACIFactor",
"ORIFactor",
"mainHealthFactor"
                };

                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentAndPlant", column));
                });

                // An identical pass for the _archived table, run after the first pass.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentAndPlant_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logged and swallowed, so construction completes even after a failure.
                Logger.Error(e);
            }
        }

       
       
      

    }
}
