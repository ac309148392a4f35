/*
 * Builds, in the constructor, the commands that drop ten range and factor columns from
 * WaterManholes and then the same ten from WaterManholes_archived. The commands are added to the
 * inherited SqlQueryCommand list, which the SqlPatch base holds for running later.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns100_WaterManholes : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("d2fc3ee0-338c-4152-8ea1-315b46be199f"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterManholes";}
        }

        public RemoveHealthColumns100_WaterManholes()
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

                // Each name in the list yields one drop here and one for the archive table on the
                // next line, so there are twenty commands with the base table first.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterManholes", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterManholes_archived", column)));
            }
            catch (Exception e)
            {
                // Only logged, so the patch may carry a partial command list.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
