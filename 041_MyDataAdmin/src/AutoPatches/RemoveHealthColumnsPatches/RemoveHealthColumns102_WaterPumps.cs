/*
 * Builds, in the constructor, the commands that drop ten range and factor columns from WaterPumps
 * and then the same ten from WaterPumps_archived. The commands are added to the inherited
 * SqlQueryCommand list, which the SqlPatch base holds for running later.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns102_WaterPumps : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("e65e2938-38ba-4a4f-b340-d5be57703889"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterPumps";}
        }

        public RemoveHealthColumns102_WaterPumps()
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

                // The ten names become twenty commands, with the live table first and then the
                // archive table.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterPumps", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterPumps_archived", column)));
            }
            catch (Exception e)
            {
                // A throw is only logged, so the commands added before it stay queued.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
