/*
 * Queues InfiltrationDevice SPI commands. The live table goes through the scaling helper, while
 * the archive pairs DeviceCond with mainSPI and DeviceLength with Unit. The distinct mainSPI
 * values are then added as combo items.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns054InfiltrationDeviceSpi : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{256AE464-3393-46AA-A6E9-0BFC4A2F93FB}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 54 - InfiltrationDevice: SPI Values";
            }
        }

        public NormaliseColumns054InfiltrationDeviceSpi()
        {
            IgnoreError = false;


            //InfiltrationDevice	DeviceCondRaw	DeviceCond	mainSPI
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "InfiltrationDevice", "DeviceCondRaw", "DeviceCond", "mainSPI", true);
            // The archive pairs DeviceCond directly, without the Raw column the live table's
            // scaling helper uses.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "DeviceCond", "mainSPI", true));
            // The archive's Unit comes from DeviceLength, which the dimensions patch pairs with
            // dimensionsQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "DeviceLength", "Unit", true));
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "InfiltrationDevice", "mainSPIMDCB", "*", "mainSPI");
        }
    }
}
