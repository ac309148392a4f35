/*
 * Builds, in the constructor, the commands that drop ten columns from WaterTreatmentSystems and
 * then the same ten from WaterTreatmentSystems_archived. The list puts all five range columns
 * before the five factor columns, with the main columns last in each group.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns106_WaterTreatmentSystems : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("82694e3f-0c39-453e-b390-a50b3110d7a9"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterTreatmentSystems";}
        }

        public RemoveHealthColumns106_WaterTreatmentSystems()
        {
            IgnoreError = false;

            try
            {
                var columns = new List<string>
                    {
                        "OCIHealthRange", "APIRange", "ACIRange", "ORIRange", "mainHealthRange",
                        "OCIHealthFactor", "APIFactor", "ACIFactor", "ORIFactor", "mainHealthFactor"
                    };

                // Commands follow the list's order, so ten base-table drops come first and then
                // ten archive drops.
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatmentSystems", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatmentSystems_archived", column)));
            }
            catch (Exception e)
            {
                // A failure is only logged, so the commands added before it remain queued.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
