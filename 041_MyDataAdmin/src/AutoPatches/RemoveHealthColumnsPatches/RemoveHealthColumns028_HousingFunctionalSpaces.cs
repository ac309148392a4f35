/*
 * Defines a SqlPatch subclass whose constructor passes each entry of its column list to
 * PatchHelper.DropColumn_Command, first for HousingFunctionalSpaces and then for
 * HousingFunctionalSpaces_archived. Each result is added to the inherited SqlQueryCommand.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns028_HousingFunctionalSpaces : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Each read parses the same literal, so the returned Guid is always equal.
                return new Guid("a94160b3-342f-4d90-ac8b-5431381e23c0");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from HousingFunctionalSpaces";
            }
        }

       

        
       
        public RemoveHealthColumns028_HousingFunctionalSpaces()
        {

            IgnoreError = false;

            try
            {

                var healthColumns = new List<string>
                {
                    ""
                };

                healthColumns.ForEach(column =>
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingFunctionalSpaces", column));
                });

                // Runs after the first loop, so the _archived table's commands follow the other
                // table's.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("HousingFunctionalSpaces_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logged and swallowed, so the constructor completes even if a step fails.
                Logger.Error(e);
            }
        }

       
    }
}
