/*
 * Queues InfiltrationDevice dimension pairings and column type changes for the live and archive
 * tables. Four legacy Device columns are paired with dimension columns. Then lintel and
 * catchmentNumber are altered to a varchar of length 254 on both tables.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns055InfiltrationDeviceDimensions : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{315DB69E-B7CE-44A6-B301-A52C6AE2C487}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 55 - InfiltrationDevice: Dimensions";
            }
        }

        public NormaliseColumns055InfiltrationDeviceDimensions()
        {
            IgnoreError = false;

            // Each pairing is issued for the live table and then for its _archived copy, keeping
            // the two in step.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice", "DeviceDiameter", "dimensionsDiameter", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "DeviceDiameter", "dimensionsDiameter", true));            
            // DeviceLength is paired with dimensionsQuantity rather than a length column. The SPI
            // patch pairs the same column with Unit on the archive.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice", "DeviceLength", "dimensionsQuantity", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "DeviceLength", "dimensionsQuantity", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice", "DeviceDepth", "dimensionsDepth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "DeviceDepth", "dimensionsDepth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice", "DeviceWidth", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "DeviceWidth", "dimensionsWidth", true));

            // The type name and length are passed separately, here varchar and 254. Both columns
            // change on both tables, four commands in all.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice", "lintel", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice_archived", "lintel", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice", "catchmentNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InfiltrationDevice_archived", "catchmentNumber", "varchar", 254, true));
        }
    }
}
