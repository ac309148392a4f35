/*
 * Builds, in the constructor, the commands that drop ten range and factor columns from the
 * Structures table and then the same ten from Structures_archived. The commands are added to the
 * inherited SqlQueryCommand list, which the SqlPatch base holds for running later.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns093_Structures : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("61a078da-a6d4-4a90-9fc2-317e626ab268"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from Structures";}
        }

        public RemoveHealthColumns093_Structures()
        {
            IgnoreError = false;

            try
            {
                var columns = new List<string>
                    {
                        "OCIHealthRange", "mainHealthRange", "APIRange", "ACIRange",
                        "ORIRange", "OCIHealthFactor", "mainHealthFactor", "APIFactor", "ACIFactor",
                        "ORIFactor"
                    };

                // All ten base-table drops are added before any archive drop, so the list ends up
                // with twenty commands, in the order of the column list.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Structures", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Structures_archived", column)));
            }
            catch (Exception e)
            {
                // A throw while building commands is only logged, so the patch keeps whatever
                // commands were added before the failure.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
