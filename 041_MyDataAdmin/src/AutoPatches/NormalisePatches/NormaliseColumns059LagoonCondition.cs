/*
 * Builds a patch for the Lagoon tables whose constructor adds fourteen column commands to
 * SqlQueryCommand. Seven condition column names (slip, face, sinkHole, sedimentation, subsidence,
 * erosion and vegetation) are each paired with the same name plus a Raw suffix. Every pair is
 * issued twice in a row, first for Lagoon and then for Lagoon_archived, so both tables get the
 * same set of commands.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns059LagoonCondition : SqlPatch
    {
        public override Guid ID
        {
            // The Guid is rebuilt from one fixed literal on every read, so the value does not
            // change between calls or instances.
            get { return new Guid("{E16F8A92-D803-4102-A2DD-3BA54AAED0BB}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 59 - Lagoon: Conditions"; }
        }

        public NormaliseColumns059LagoonCondition()
        {
            // This inherited flag is set before any command is added, and the patch leaves it
            // false.
            IgnoreError = false;

            // All fourteen calls pass true as the last argument. A new column here needs both a
            // Lagoon line and a Lagoon_archived line, or the two tables drift apart.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon", "slip", "slipRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "slip", "slipRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon", "face", "faceRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "face", "faceRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon", "sinkHole", "sinkHoleRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "sinkHole", "sinkHoleRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon", "sedimentation", "sedimentationRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "sedimentation", "sedimentationRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon", "subsidence", "subsidenceRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "subsidence", "subsidenceRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon", "erosion", "erosionRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "erosion", "erosionRaw", true));
            // The vegetation pair is the last one, and the two tables are listed in the same order
            // as for the six columns before it.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon", "vegetation", "vegetationRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "vegetation", "vegetationRaw", true));
        }
    }
}
