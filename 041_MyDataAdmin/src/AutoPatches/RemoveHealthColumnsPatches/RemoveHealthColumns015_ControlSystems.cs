/*
 * Defines a SqlPatch subclass that, when constructed, queues PatchHelper.DropColumn_Command
 * results for twelve listed columns. The commands go into the inherited SqlQueryCommand, first for
 * ControlSystems and then for ControlSystems_archived.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns015_ControlSystems : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("02035a5f-e867-4a44-8124-0a4fbb937c06");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from ControlSystems";
            }
        }
       

        
       
        public RemoveHealthColumns015_ControlSystems()
        {

            // Placed outside the try, so the flag is always assigned.
            IgnoreError = false;

            try
            {
                // Each of the six ...Range names has a ...Factor twin, so 12 names give 24
                // commands.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",       
                    "mainHealthRange",
                    "miscHealthRange",
                    "APIRange",
"ACIRange",
"ORIRange",
"OCIHealthFactor",
"mainHealthFactor",
"miscHealthFactor",
"APIFactor",
"ACIFactor",
"ORIFactor"
                };

                // This loop runs first, so its commands sit ahead of the ControlSystems_archived
                // ones.
                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ControlSystems", column));
                });

                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ControlSystems_archived", column));
                });
            }
            catch (Exception e)
            {

                // Failures are only logged. The patch is still constructed, possibly with only
                // some of the commands.
                Logger.Error(e);
            }
        }

       
      

    }
}
