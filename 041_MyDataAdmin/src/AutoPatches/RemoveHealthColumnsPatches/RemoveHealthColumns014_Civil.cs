/*
 * Defines a SqlPatch subclass whose constructor adds to the inherited SqlQueryCommand one
 * PatchHelper.DropColumn_Command result per listed column for Civil. It then adds one per column
 * for Civil_archived.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns014_Civil : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Each read parses the same literal, so the returned Guid is always equal.
                return new Guid("621df980-c0f0-4387-99e4-0625ead85bf5");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from Civil";
            }
        }
       

        
       
        public RemoveHealthColumns014_Civil()
        {
            IgnoreError = false;

            try
            {
                // Five range names and five factor names make 10 entries and 20 commands, the
                // first 10 for Civil.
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
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Civil", column));
                });

                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Civil_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logs and swallows the error, so the constructor never throws from this block.
                Logger.Error(e);
            }
        }

       
      

    }
}
