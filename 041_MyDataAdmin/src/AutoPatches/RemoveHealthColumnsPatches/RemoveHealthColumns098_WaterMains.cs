/*
 * Builds, in the constructor, the commands that drop twelve columns from WaterMains and then the
 * same twelve from WaterMains_archived. Besides the OCI, API, ACI and ORI columns, the list uses
 * separate pipe and fireplug health columns where most of the other tables have main ones.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns098_WaterMains : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("228b1f4e-56a5-4f95-925b-8b9dca06d5bb"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterMains";}
        }

        public RemoveHealthColumns098_WaterMains()
        {
            IgnoreError = false;

            try
            {
                var columns = new List<string>
                    {
                        "OCIHealthRange", "pipeHealthRange", "fireplugHealthRange", "APIRange", "ACIRange",
                        "ORIRange", "OCIHealthFactor", "pipeHealthFactor", "fireplugHealthFactor", "APIFactor", "ACIFactor",
                        "ORIFactor"
                    };

                // Twelve names on two tables give twenty-four commands, all base-table drops
                // first.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterMains", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterMains_archived", column)));
            }
            catch (Exception e)
            {
                // Logged failures leave only the commands added so far.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
