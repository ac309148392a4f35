/*
 * Queues Leveebanks dimension pairings: length, width, diameter, quantity and size each go to the
 * matching dimensions column. Every pairing is issued twice, for Leveebanks and
 * Leveebanks_archived, ten commands in all. No SPI, Unit or combo work is done here.
 */
using System;
using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns062LeveebanksDimensions : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{98158A40-9AD0-46CB-A776-D0A6D4799CD4}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 62 - Leveebanks: Dimensions";
            }
        }

        public NormaliseColumns062LeveebanksDimensions()
        {
            IgnoreError = false;
            
            // Live table first, then its archive, for each column in turn.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks", "length", "dimensionsLength", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks_archived", "length", "dimensionsLength", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks", "width", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks_archived", "width", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks", "diameter", "dimensionsDiameter", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks_archived", "diameter", "dimensionsDiameter", true));
            // quantity and size go to dimensionsQuantity and dimensionsSize, the same targets
            // other patches fill from differently named columns.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks", "quantity", "dimensionsQuantity", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks_archived", "quantity", "dimensionsQuantity", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks", "size", "dimensionsSize", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Leveebanks_archived", "size", "dimensionsSize", true));

        }
    }
}
