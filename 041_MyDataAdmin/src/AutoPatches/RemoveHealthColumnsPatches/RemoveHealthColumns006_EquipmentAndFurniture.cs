/*
 * Queues drop-column commands for ten health range and factor fields of EquipmentAndFurnitureInfo
 * on the live table and then on the archived table. The names sit in one list, which is iterated
 * twice with ForEach. Each pass adds one DropColumn_Command result per name to SqlQueryCommand, so
 * the live-table commands come first.
 */
using MyData.Components.Patch;
using MyData.Data.Infos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns006_EquipmentAndFurniture : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("5445fb16-1dea-43ac-acc1-49e545b25e1a"); }
        }

        public override string Description
        {
            get { return "Remove Health Columns from EquipmentAndFurniture"; }
        }

        public RemoveHealthColumns006_EquipmentAndFurniture()
            : base()
        {
            try
            {
                IgnoreError = false;

                // There are five ranges and five matching factors, so the two passes add 20
                // commands.
                List<string> columns = new List<string>() { EquipmentAndFurnitureInfo.FIELD_OCIHealthRange, EquipmentAndFurnitureInfo.FIELD_mainHealthRange, EquipmentAndFurnitureInfo.FIELD_APIRange, EquipmentAndFurnitureInfo.FIELD_ACIRange, EquipmentAndFurnitureInfo.FIELD_ORIRange, EquipmentAndFurnitureInfo.FIELD_OCIHealthFactor, EquipmentAndFurnitureInfo.FIELD_mainHealthFactor, EquipmentAndFurnitureInfo.FIELD_APIFactor, EquipmentAndFurnitureInfo.FIELD_ACIFactor, EquipmentAndFurnitureInfo.FIELD_ORIFactor };
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(EquipmentAndFurnitureInfo.ClassName, column));
                });
                // Iterating the same list again keeps the archived table's dropped columns
                // identical to the live table's.
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(EquipmentAndFurnitureInfo.ArchivedClassName, column));
                });
            }
            catch (Exception ex)
            {
                // The exception is logged without rethrowing. Earlier additions to SqlQueryCommand
                // are kept.
                Logger.Error(ex);
            }
        }

    }
}
