/*
 * Queues the API/ACI migration for the SewerageRising table by handing this patch's command list
 * to the shared one-shot helper.
 */
using System;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// The base class is written with its full namespace because MyData.Components.Patch is not
    /// imported in this file.
    /// </summary>
    class NormaliseSPI055SewerageRisingAPIACI : MyData.Components.Patch.SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid(@"{A1D5FD66-EFF2-4A78-9946-ADCEF51E3D4C}");  }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 055 - SewerageRising migrate API/ACI"; }
        }

        public NormaliseSPI055SewerageRisingAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "SewerageRising");
        }
    }
}
