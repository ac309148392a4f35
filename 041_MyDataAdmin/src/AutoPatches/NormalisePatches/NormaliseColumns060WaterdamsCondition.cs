/*
 * Builds a patch for the WaterDams tables that adds fourteen column commands to SqlQueryCommand
 * when the patch is constructed. It uses the same seven condition columns as the Lagoon patch,
 * each paired with its Raw-suffixed name. Each pair is written for WaterDams and then for
 * WaterDams_archived, so the live and archived tables get identical lists.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns060WaterdamsCondition : SqlPatch
    {
        public override Guid ID
        {
            // Reads return the same ID each time because the Guid comes from a single constant
            // string.
            get { return new Guid("{0EFF13AD-E1D7-4177-B7E0-9C9083833D1B}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 60 - Water Dams: Conditions"; }
        }

        public NormaliseColumns060WaterdamsCondition()
        {
            // The flag inherited from SqlPatch is set to false here, before the commands are
            // added.
            IgnoreError = false;
            // The archived call directly follows the live one for every column, so removing a
            // column means deleting both lines of its pair.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams", "slip", "slipRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams_archived", "slip", "slipRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams", "face", "faceRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams_archived", "face", "faceRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams", "sinkHole", "sinkHoleRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams_archived", "sinkHole", "sinkHoleRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams", "sedimentation", "sedimentationRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams_archived", "sedimentation", "sedimentationRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams", "subsidence", "subsidenceRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams_archived", "subsidence", "subsidenceRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams", "erosion", "erosionRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams_archived", "erosion", "erosionRaw", true));
            // The final pair, vegetation to vegetationRaw, passes the same true flag as the other
            // thirteen calls.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams", "vegetation", "vegetationRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterDams_archived", "vegetation", "vegetationRaw", true));
        }
    }
}
