/*
 * Defines a SqlPatch subclass whose constructor queues PatchHelper.DropColumn_Command results for
 * twelve listed columns in the inherited SqlQueryCommand. The ConduitPits commands come first,
 * then the ConduitPits_archived ones.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns020_ConduitPits : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Each read parses the same literal, so the Guid is equal across reads.
                return new Guid("124ef70b-97a2-4593-bcbe-8d3b713147e3");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from ConduitPits";
            }
        }
       

        
       
        public RemoveHealthColumns020_ConduitPits()
        {

            IgnoreError = false;

            try
            {
                // Six range names, each with a matching factor name, make 12 entries and 24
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

                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ConduitPits", column));
                });

                // A second pass over the list, queued after all ConduitPits commands.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ConduitPits_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logs and swallows any exception, keeping the commands already added.
                Logger.Error(e);
            }
        }

       
      
    }
}
