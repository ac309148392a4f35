/*
 * Builds, in the constructor, the commands that drop ten range and factor columns from
 * WaterReservoirs and then the same ten from WaterReservoirs_archived. The commands are added to
 * the inherited SqlQueryCommand list, which the SqlPatch base holds for running later.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns104_WaterReservoirs : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("07e3048f-43a9-4443-90b3-0fea97140e2a"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterReservoirs";}
        }

        public RemoveHealthColumns104_WaterReservoirs()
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

                // Twenty commands result: ten for WaterReservoirs, then ten for its archive table,
                // in list order.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterReservoirs", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterReservoirs_archived", column)));
            }
            catch (Exception e)
            {
                // Only logged, so a failure can leave some of the drops queued.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
