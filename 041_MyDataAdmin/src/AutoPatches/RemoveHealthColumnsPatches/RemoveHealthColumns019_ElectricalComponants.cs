/*
 * Defines a SqlPatch subclass that queues, in the inherited SqlQueryCommand,
 * PatchHelper.DropColumn_Command results for ten listed columns. The ElectricalComponants commands
 * come first, then the ElectricalComponants_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns019_ElectricalComponants : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("5531255d-e3f2-4177-9091-12c98450491e");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from ElectricalComponants";
            }
        }
       

        
       
        public RemoveHealthColumns019_ElectricalComponants()
        {

            // Assigned before the try, so it is set even if building the commands throws.
            IgnoreError = false;

            try
            {
                // Five range names plus their five matching factor names give 20 commands in
                // total.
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
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ElectricalComponants", column));
                });

                // The same list is reused, so the _archived table gets exactly the columns the
                // first table gets.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ElectricalComponants_archived", column));
                });
            }
            catch (Exception e)
            {

                // Errors are logged and swallowed, so no exception leaves the constructor from
                // this block.
                Logger.Error(e);
            }
        }

       
      

    }
}
