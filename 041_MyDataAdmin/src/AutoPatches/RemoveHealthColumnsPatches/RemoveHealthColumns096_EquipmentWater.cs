/*
 * Builds, in the constructor, the commands that drop ten range and factor columns from
 * EquipmentWater and then the same ten from EquipmentWater_archived. The commands are added to the
 * inherited SqlQueryCommand list, which the SqlPatch base holds for running later.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns096_EquipmentWater : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("778a331f-7f04-44b3-963c-46f68ecad0f2"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from EquipmentWater";}
        }

        public RemoveHealthColumns096_EquipmentWater()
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

                // Both loops use the same list, so the live and archive tables lose identical
                // columns: twenty commands in all, base table first.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentWater", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentWater_archived", column)));
            }
            catch (Exception e)
            {
                // Logging here ends the constructor normally, so any commands added before the
                // throw remain queued.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
