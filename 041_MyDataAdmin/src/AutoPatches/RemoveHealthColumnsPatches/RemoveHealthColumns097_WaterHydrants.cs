/*
 * Builds, in the constructor, the commands that drop ten range and factor columns from
 * WaterHydrants and then the same ten from WaterHydrants_archived. The commands are added to the
 * inherited SqlQueryCommand list, which the SqlPatch base holds for running later.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns097_WaterHydrants : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("140e16ec-7f7e-48fb-8beb-97ada26abcd5"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterHydrants";}
        }

        public RemoveHealthColumns097_WaterHydrants()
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

                // One command per column for the base table, then one per column for the archive
                // table, giving twenty commands.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterHydrants", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterHydrants_archived", column)));
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so any commands added before the failure
                // stay in the list.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
