/*
 * Builds a GPT patch that adds eight column commands. Four pit-prefixed columns are paired with
 * dimensions-prefixed names, and each pair is issued for GPT and then for GPT_archived.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns071GptDimensions : SqlPatch
    {
        public override Guid ID
        {
            // Parsed from one literal on every read, so each instance reports the same ID.
            get { return new Guid("{FE96C3F1-A799-4FBD-81A7-1AE3640ED4FB}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 71 - GPT: Dimensions"; }
        }

        public NormaliseColumns071GptDimensions()
        {
            // Left false, as in the other patches in this folder, before the eight commands are
            // added.
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT", "pitDiameter", "dimensionsDiameter", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT_archived", "pitDiameter", "dimensionsDiameter", true));
            // pitLength is paired with dimensionsQuantity rather than a Length name.
            // GPT_archived.pitLength also appears, paired with mainUnit, in the GPT SPI patch.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT", "pitLength", "dimensionsQuantity", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT_archived", "pitLength", "dimensionsQuantity", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT", "pitDepth", "dimensionsDepth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT_archived", "pitDepth", "dimensionsDepth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT", "pitWidth", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("GPT_archived", "pitWidth", "dimensionsWidth", true));
        }
    }
}
