/*
 * Defines a SqlPatch subclass that, on construction, adds PatchHelper.DropColumn_Command results
 * for twelve listed columns to the inherited SqlQueryCommand in list order. The Conduit commands
 * come first, then the Conduit_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns021_Conduit : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("a26c23e0-f32d-48d1-9246-a040525ab28d");
            }
        }
      
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Conduit";
            }
        }
       

        
       
        public RemoveHealthColumns021_Conduit()
        {

            // Set outside the try, so the assignment is never skipped.
            IgnoreError = false;

            try
            {
                // Six range names and six matching factor names, applied to two tables, yield 24
                // commands.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",               
                    "APIRange",
                    "ACIRange",
"ORIRange",
                    "conduitHealthRange",
                    "miscHealthRange",
"OCIHealthFactor",
"APIFactor",
"ACIFactor",
"ORIFactor",
 "conduitHealthFactor",
"miscHealthFactor"
                };

                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Conduit", column));
                });

                // Queued after the Conduit loop, so the Conduit_archived commands come last.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Conduit_archived", column));
                });
            }
            catch (Exception e)
            {

                // Exceptions are logged and not rethrown, so the patch is built with whatever
                // commands were added.
                Logger.Error(e);
            }
        }

      
      

    }
}
