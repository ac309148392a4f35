/*
 * Builds, in the constructor, the commands that drop ten range and factor columns from
 * WaterPlantAndEquipment and then the same ten from WaterPlantAndEquipment_archived. The commands
 * are added to the inherited SqlQueryCommand list, which the SqlPatch base holds for running
 * later.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns101_WaterPlantAndEquipment : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("067994f6-56aa-49b7-859e-890f0135d120"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterPlantAndEquipment";}
        }

        public RemoveHealthColumns101_WaterPlantAndEquipment()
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

                // All base-table drops come before the archive drops, giving twenty commands in
                // the list's column order.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterPlantAndEquipment", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterPlantAndEquipment_archived", column)));
            }
            catch (Exception e)
            {
                // The error is logged and not rethrown, so any commands already added remain and
                // the constructor still completes.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
