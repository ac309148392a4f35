/*
 * Fills quantity and unit columns on BuildingsFunctionalSpaces and its archive table. Area columns
 * are copied into unit columns, and kitchen and wet-area values are set to the constant 1.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI212BuildingsFunctionalSpacesUnit : SqlPatch
    {
        #region IPatch Members

        public override Guid ID
        {
            get { return new Guid("{7D229AF6-1DA9-438F-A42C-BDDB2781008B}"); }
        }

        public override string Description
        {
            get {return "Service Potential Index Upgrade 212 - Buildings Functional Spaces: migrate unit";}
        }

        public NormaliseSPI212BuildingsFunctionalSpacesUnit()
        {
            IgnoreError = false;

            // These three copies run on the archive table only: floorArea goes to floorUnit,
            // ceilingArea to ceilingUnit, and wallArea to intWallUnit.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces_archived", "floorArea", "floorUnit"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces_archived", "ceilingArea", "ceilingUnit"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces_archived", "wallArea", "intWallUnit"));

            // With sourceIsConstant the "1" is a value, not a column name. The quantity is set on
            // both tables, while kitchenUnit is set only on the archive table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces", "1", "kitchenQuantity", sourceIsConstant: true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces_archived", "1", "kitchenQuantity", sourceIsConstant: true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces_archived", "1", "kitchenUnit", sourceIsConstant: true));

            // Wet areas follow the kitchen pattern: the quantity is 1 on both tables and the unit
            // is 1 only on the archive table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces", "1", "wetAreaQuantity", sourceIsConstant: true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces_archived", "1", "wetAreaQuantity", sourceIsConstant: true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsFunctionalSpaces_archived", "1", "wetAreaUnit", sourceIsConstant: true));
        }

        #endregion
    }
}
