/*
 * Builds, in the constructor, the commands that drop ten range and factor columns from WaterDams
 * and then the same ten from WaterDams_archived. The commands are added to the inherited
 * SqlQueryCommand list, which the SqlPatch base holds for running later.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns095_WaterDams : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("dd211f49-6ca8-410b-b4a6-300a6b8666e2"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterDams";}
        }

        public RemoveHealthColumns095_WaterDams()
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

                // The ten base-table drops are added first and then the ten archive drops, for
                // twenty commands in column-list order.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterDams", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterDams_archived", column)));
            }
            catch (Exception e)
            {
                // A failure is only logged, so the patch may hold only part of the twenty
                // commands.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
