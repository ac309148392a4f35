/*
 * Defines a SqlPatch subclass whose constructor queues one PatchHelper.DropColumn_Command result
 * per listed column for HousingLandscaping. It then queues the same set for
 * HousingLandscaping_archived in the inherited SqlQueryCommand.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns030_HousingLandscaping : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Parses the same literal on every read, so reads return equal Guids.
                return new Guid("7cc595b7-756d-47ff-84f3-c6371c2aa9e5");
            }
        }
    
        public override string Description
        {
            get
            {
                return "Remove Health Columns from HousingLandscaping";
            }
        }


        public RemoveHealthColumns030_HousingLandscaping()
        {
            IgnoreError = false;

            try
            {
                // Five range names, each with a matching factor name, make 10 entries and 20
                // commands.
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
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingLandscaping", column));
                });

                // Starts after the first loop, keeping the HousingLandscaping_archived commands
                // last.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingLandscaping_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logged and swallowed, so construction completes even if building a command
                // fails.
                Logger.Error(e);
            }
        }


        

    }
}
