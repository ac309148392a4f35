/*
 * Defines a SqlPatch subclass that, on construction, adds one PatchHelper.DropColumn_Command
 * result per listed column for BusStop. It then repeats the list for BusStop_archived, all in the
 * inherited SqlQueryCommand.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns011_BusStop : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("0738439b-25f8-4dce-b9ef-ed960f8016ef");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from BusStop";
            }
        }
       

        
       
        public RemoveHealthColumns011_BusStop()
        {

            IgnoreError = false;

            try
            {
                // Five range names, each paired with a factor name, make 10 entries and so 20
                // commands in total.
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
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BusStop", column));
                });

                // Runs after the first loop, so every BusStop command comes before every
                // BusStop_archived command.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BusStop_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logged and swallowed, so construction completes with whatever commands were
                // already added.
                Logger.Error(e);
            }
        }

       
      

    }
}
