/*
 * Defines a SqlPatch subclass whose constructor queues one PatchHelper.DropColumn_Command result
 * per listed column for Creeks. It then queues the same set for Creeks_archived in the inherited
 * SqlQueryCommand.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns016_Creeks : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("24b73199-57e5-4f06-9b34-c8cb65979712");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Creeks";
            }
        }
       

        
       
        public RemoveHealthColumns016_Creeks()
        {

            IgnoreError = false;

            try
            {
                // Five range names and their five factor counterparts give 20 commands, 10 per
                // table.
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
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Creeks", column));
                });

                // Iterates the same list again, so both tables get identical column sets in
                // identical order.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Creeks_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logged and swallowed, so construction never fails here.
                Logger.Error(e);
            }
        }

       
      

    }
}
