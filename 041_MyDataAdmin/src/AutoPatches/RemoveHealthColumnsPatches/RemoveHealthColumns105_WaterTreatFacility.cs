/*
 * Builds, in the constructor, the commands that drop ten columns from WaterTreatFacility and then
 * the same ten from WaterTreatFacility_archived. The list puts all five range columns before the
 * five factor columns, with the main columns last in each group.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns105_WaterTreatFacility : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("a800ac61-7501-4d7e-bc60-5492d2fc24a3"); }
        }

        public override string Description
        {
            get {return "Remove Health Columns from WaterTreatFacility";}
        }

        public RemoveHealthColumns105_WaterTreatFacility()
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
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatFacility", column)));
                columns.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatFacility_archived", column)));
            }
            catch (Exception e)
            {
                // A failure is only logged, and any drops already added stay in the list.
                Logger.Error(e);
            }
        }
        #endregion
    }
}
