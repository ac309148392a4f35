/*
 * Builds, in the constructor, the commands that drop ten columns from WaterMetersAndService and
 * then the same ten from WaterMetersAndService_archived. This list has service and meter health
 * columns and no ORI columns, so it differs from the common ten-column set despite having the same
 * count.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns099_WaterMetersAndService : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("8138d7d7-c3cf-4d08-939f-4cb45d983532"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterMetersAndService";}
        }

        public RemoveHealthColumns099_WaterMetersAndService()
        {
            IgnoreError = false;

            try
            {
                var columns = new List<string>
                    {
                        "OCIHealthRange", "serviceHealthRange", "meterHealthRange", "APIRange", "ACIRange",
                        "OCIHealthFactor", "serviceHealthFactor", "meterHealthFactor", "APIFactor", "ACIFactor"
                    };

                // The base table gets its ten drops before the archive table gets its ten, for
                // twenty commands.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterMetersAndService", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterMetersAndService_archived", column)));
            }
            catch (Exception e)
            {
                // An exception is only logged, so the patch keeps whatever part of the list was
                // already built.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
