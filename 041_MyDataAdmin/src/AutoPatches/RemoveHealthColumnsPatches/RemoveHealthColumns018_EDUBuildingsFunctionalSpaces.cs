/*
 * Defines a SqlPatch subclass whose constructor passes each entry of its column list to
 * PatchHelper.DropColumn_Command, first for EDUBuildingsFunctionalSpaces and then for
 * EDUBuildingsFunctionalSpaces_archived. Each result is added to the inherited SqlQueryCommand.
 */
using System;
using System.Collections.Generic;
using MyData.Util;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns018_EDUBuildingsFunctionalSpaces : global::MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get
            {
                // Parses the same literal each time, so every read returns an equal Guid.
                return new Guid("9d42fc74-6331-4c8f-9d49-1e21969e7691");
            }
        }
       
        public override string Description
        {
            get
            {
                return "Remove Health Columns from EDUBuildingsFunctionalSpaces";
            }
        }
       

        
       
        public RemoveHealthColumns018_EDUBuildingsFunctionalSpaces()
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
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EDUBuildingsFunctionalSpaces", column));
                });

                // Runs after the first loop, so the _archived table's commands follow the other
                // table's.
                healthColumns.ForEach(column =>

                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EDUBuildingsFunctionalSpaces_archived", column));
                });
            }
            catch (Exception e)
            {

                // Logged and swallowed, so the constructor completes even if building a command
                // fails.
                Logger.Error(e);
            }
        }

       
      

    }
}
