/*
 * Builds a Pits patch that adds eight column commands, pairing pitDiameter, pitWidth, pitDepth and
 * pitLength with dimensions-prefixed names. Each pair is written for Pits and then for
 * Pits_archived.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns074PitDimensions : SqlPatch
    {
        public override Guid ID
        {
            // Rebuilt from the same literal on each read, so the ID is constant.
            get { return new Guid("{1138A5B2-8755-4805-912C-60A581F4419B}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 74 - Pits: Dimensions"; }
        }

        public NormaliseColumns074PitDimensions()
        {
            // Set to false before the eight commands, as in every patch in this folder.
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits", "pitDiameter", "dimensionsDiameter", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "pitDiameter", "dimensionsDiameter", true));
            // The columns are listed in a different order from the GPT dimensions patch, with
            // width before depth and length last. The pairings themselves match.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits", "pitWidth", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "pitWidth", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits", "pitDepth", "dimensionsDepth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "pitDepth", "dimensionsDepth", true));
            // pitLength is paired with dimensionsQuantity, as it is in the GPT patch, not with a
            // Length-named column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits", "pitLength", "dimensionsQuantity", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "pitLength", "dimensionsQuantity", true));
        }
    }
}
