/*
 * Declares the patch that moves API/ACI values into new columns for SewerPlantAndEquipment. It
 * does this by passing the patch's command list to the shared one-shot helper during construction.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    class NormaliseSPI051SewerPlantAndEquipmentAPIACI : SqlPatch
    {
        public override Guid ID
        {
            // The same GUID literal is parsed on every get, so the ID never changes between runs;
            // each patch in this folder uses its own literal.
            get { return new Guid(@"{22ABF7F3-E6B5-4348-BC01-7D4F0E51957A}"); }
        }

        public override string Description
        {
            get { return @"Service Potential Index Upgrade 051 - Sewer Plant And Equipment migrate API/ACI"; }
        }

        public NormaliseSPI051SewerPlantAndEquipmentAPIACI()
        {
            IgnoreError = false;

            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "SewerPlantAndEquipment");
        }
    }
}
