/*
 * Queues drop-column commands for ten health range and factor fields of
 * BuildingsPlantAndEquipmentInfo, first on the live table and then on the archived table. One list
 * of names is iterated by two ForEach calls. Each call appends one DropColumn_Command result per
 * name to SqlQueryCommand, targeting ClassName first and ArchivedClassName second.
 */
using MyData.Components.Patch;
using MyData.Data.Infos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns009_BuildingsPlantAndEquipment : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("6c33da66-da26-4275-a6c3-03e862103262"); }
        }

        public override string Description
        {
            get { return "Remove Health Columns from BuildingsPlantAndEquipment"; }
        }

        public RemoveHealthColumns009_BuildingsPlantAndEquipment()
            : base()
        {
            try
            {
                IgnoreError = false;

                // The list has five ranges followed by their five factors, so 20 commands are
                // added across the two tables. Any change here applies to both tables.
                List<string> columns = new List<string>() { BuildingsPlantAndEquipmentInfo.FIELD_OCIHealthRange, BuildingsPlantAndEquipmentInfo.FIELD_mainHealthRange, BuildingsPlantAndEquipmentInfo.FIELD_APIRange, BuildingsPlantAndEquipmentInfo.FIELD_ACIRange, BuildingsPlantAndEquipmentInfo.FIELD_ORIRange, BuildingsPlantAndEquipmentInfo.FIELD_OCIHealthFactor, BuildingsPlantAndEquipmentInfo.FIELD_mainHealthFactor, BuildingsPlantAndEquipmentInfo.FIELD_APIFactor, BuildingsPlantAndEquipmentInfo.FIELD_ACIFactor, BuildingsPlantAndEquipmentInfo.FIELD_ORIFactor };
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsPlantAndEquipmentInfo.ClassName, column));
                });
                // Reusing the same list keeps the archived table's dropped columns matched to the
                // live table's.
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsPlantAndEquipmentInfo.ArchivedClassName, column));
                });
            }
            catch (Exception ex)
            {
                // This is logged and swallowed. Commands already added stay on SqlQueryCommand.
                Logger.Error(ex);
            }
        }

    }
}
