/*
 * Defines a SqlPatch subclass that, at construction, fills the inherited SqlQueryCommand with
 * PatchHelper.DropColumn_Command results for sixteen listed columns. The Culverts commands come
 * first, then the Culverts_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns017_Culverts : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Parses the same literal on every read, giving equal Guids each time.
                return new Guid("9bde44c5-30fc-4e59-b6af-7a1e05f28f7c");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Culverts";
            }
        }
       

        
       
        public RemoveHealthColumns017_Culverts()
        {

            IgnoreError = false;

            try
            {
                // Eight range names, each paired with a factor name, make 16 entries and so 32
                // commands.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",                
                    "mainHealthRange",
                    "headwallHealthRange",
                    "wingwallHealthRange",
                    "miscHealthRange",
                    "APIRange",
"ACIRange",
"ORIRange",
"OCIHealthFactor",
"mainHealthFactor",
"headwallHealthFactor",
"wingwallHealthFactor",
"miscHealthFactor",
"APIFactor",
"ACIFactor",
"ORIFactor"

                };

                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Culverts", column));
                });

                // Starts only after every Culverts command is queued, which fixes the order of the
                // two tables.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Culverts_archived", column));
                });
            }
            catch (Exception e)
            {

                // Exceptions are logged and swallowed, so commands queued earlier stay in
                // SqlQueryCommand.
                Logger.Error(e);
            }
        }

       
      

    }
}
