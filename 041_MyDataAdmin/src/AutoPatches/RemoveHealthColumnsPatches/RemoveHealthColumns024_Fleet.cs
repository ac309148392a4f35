/*
 * Defines a SqlPatch subclass whose constructor adds one PatchHelper.DropColumn_Command result per
 * listed column for Fleet to the inherited SqlQueryCommand. It then adds one per column for
 * Fleet_archived.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns024_Fleet : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Every read parses the same literal, so the Guid never varies.
                return new Guid("2a3cda4d-193d-44ea-a7a2-d6b768cc4128");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Fleet";
            }
        }
        

       

        
       
        public RemoveHealthColumns024_Fleet()
        {
            IgnoreError = false;

            try
            {
                // Ten names, five ranges each with a matching factor, give 20 commands in total,
                // 10 per table.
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
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Fleet", column));
                });

                // Runs only after the Fleet loop finishes, so Fleet_archived commands follow the
                // Fleet ones.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Fleet_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logged and swallowed, so construction does not fail here.
                Logger.Error(e);
            }
        }

       
      


     
     

    }
}
