/*
 * Builds, in the constructor, the commands that drop ten range and factor columns from
 * WaterEquipmentAndCivil and then the same ten from WaterEquipmentAndCivil_archived. The commands
 * are added to the inherited SqlQueryCommand list, which the SqlPatch base holds for running
 * later.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns103_WaterEquipmentAndCivil : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("c6d75193-c315-494e-a72f-d61c5f4f38ca"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterEquipmentAndCivil";}
        }

        public RemoveHealthColumns103_WaterEquipmentAndCivil()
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

                // One pass per table over the same list, base table first, gives twenty commands.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterEquipmentAndCivil", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterEquipmentAndCivil_archived", column)));
            }
            catch (Exception e)
            {
                // Logging without rethrowing leaves any commands added before the failure in the
                // patch, and the constructor still completes.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
