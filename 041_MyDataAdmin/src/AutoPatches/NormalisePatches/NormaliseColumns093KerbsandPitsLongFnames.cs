using System;
using MyData.Admin.AutoPatches.NormalisePatches;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Upgrade step that shortens Deformation to Def inside the traffIsland field names of
    /// KerbsAndPits and KerbsAndPits_archived. The archived table also renames the bare
    /// traffIslandDeformation field, which the current table does not. There is no drop-down insert
    /// in this step.
    /// </summary>
    internal class NormaliseColumns093KerbsandPitsLongFnames : MyData.Components.Patch.SqlPatch
    {
        /// <summary>
        /// Identifies this step. The string is a constant, so every read returns an equal Guid. It
        /// must stay unique among the steps.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{DFC65FBA-061E-4382-A7C2-491B0A16AAB2}"); }
        }

        /// <summary>
        /// Text shown for this step. Nothing in this class reads it.
        /// </summary>
        public override string Description
        {
            get { return "Normalise Columns 91 - Kerbs and Pits migrate traffIslandDeformation to traffIslandDef"; }
        }

        /// <summary>
        /// Queues four renames for the current table, then five for the archived table.
        /// </summary>
        public NormaliseColumns093KerbsandPitsLongFnames()
        {
            // Set before any command is queued. It is left false for this step.
            IgnoreError = false;
            
            // Modified for: [KerbsAndPits]
            // Old value: traffIslandDeformationRaw
            // New value: traffIslandDefRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits", "traffIslandDeformationRaw", "traffIslandDefRaw", true, false));
            
            // Modified for: [KerbsAndPits]
            // Old value: traffIslandExtremeDeformationRaw
            // New value: traffIslandExtremeDefRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits", "traffIslandExtremeDeformationRaw", "traffIslandExtremeDefRaw", true, false));
            
            // Modified for: [KerbsAndPits]
            // Old value: traffIslandModerateDeformationRaw
            // New value: traffIslandModerateDefRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits", "traffIslandModerateDeformationRaw", "traffIslandModerateDefRaw", true, false));
            
            // Modified for: [KerbsAndPits]
            // Old value: traffIslandSlightDeformationRaw
            // New value: traffIslandSlightDefRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits", "traffIslandSlightDeformationRaw", "traffIslandSlightDefRaw", true, false));

            // Modified for: [KerbsAndPits_archived]
            // Old value: traffIslandDeformation
            // New value: traffIslandDef
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits_archived", "traffIslandDeformation", "traffIslandDef", true, false));
            
            // Modified for: [KerbsAndPits_archived]
            // Old value: traffIslandDeformationRaw
            // New value: traffIslandDefRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits_archived", "traffIslandDeformationRaw", "traffIslandDefRaw", true, false));
            
            // Modified for: [KerbsAndPits_archived]
            // Old value: traffIslandExtremeDeformationRaw
            // New value: traffIslandExtremeDefRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits_archived", "traffIslandExtremeDeformationRaw", "traffIslandExtremeDefRaw", true, false));
            
            // Modified for: [KerbsAndPits_archived]
            // Old value: traffIslandModerateDeformationRaw
            // New value: traffIslandModerateDefRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits_archived", "traffIslandModerateDeformationRaw", "traffIslandModerateDefRaw", true, false));
            
            // Modified for: [KerbsAndPits_archived]
            // Old value: traffIslandSlightDeformationRaw
            // New value: traffIslandSlightDefRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits_archived", "traffIslandSlightDeformationRaw", "traffIslandSlightDefRaw", true, false));
        }
    }
}
