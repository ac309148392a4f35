/*
 * Defines a SqlPatch subclass that, at construction, queues PatchHelper.DropColumn_Command results
 * for twelve listed columns in the inherited SqlQueryCommand. All the ChemicalStructures commands
 * come first, then all the ChemicalStructures_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns013_ChemicalStructures : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("3c9ff3a9-0624-4fb3-a920-69df49ba1e3a");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from ChemicalStructures";
            }
        }
       

        
       
        public RemoveHealthColumns013_ChemicalStructures()
        {

            // Set before the try, so it is assigned whatever happens below.
            IgnoreError = false;

            try
            {
                // Six range names with six matching factor names give 24 commands in total.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "APIRange",
                    "ACIRange",
"ORIRange",
                    "mainHealthRange",
                    "miscHealthRange",
"OCIHealthFactor",
"APIFactor",
"ACIFactor",
"ORIFactor",
"mainHealthFactor",
 "miscHealthFactor"
                };

                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ChemicalStructures", column));
                });

                // Same list in the same order, applied to the _archived table after the first
                // table.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ChemicalStructures_archived", column));
                });
            }
            catch (Exception e)
            {

                // Any exception is logged and swallowed, leaving in place the commands queued
                // before it.
                Logger.Error(e);
            }
        }

       
      

    }
}
