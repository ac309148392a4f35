/*
 * Defines a SqlPatch that adds, at construction, one PatchHelper.UpdateColumnValue_Command per
 * column pair for CarParks and CarParks_archived. Each pair maps a pavementSubbase-prefixed
 * column, or the bare pavementSubBase, to the matching pavSubBase name. The column lists are the
 * same as in the SealedRoadsIRIS patch: 18 pairs for the main table and 26 for the archive table.
 * Every call uses the flags true then false, and ID and Description only identify the patch.
 */
using System;
using MyData.Components.Patch;
using MyData.Util;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Internal SqlPatch whose only behaviour is the command list built in its constructor.
    /// </summary>
    class NormaliseColumns086CarParks : SqlPatch
    {
        /// <summary>
        /// Returns the same Guid value on every read, separate from the IDs of the other patches in
        /// this folder.
        /// </summary>
        public override Guid ID { get { return new Guid("{388F9991-C5F8-41BB-BDF7-762FA8B76931}"); } }
        /// <summary>
        /// The table wording is Car Parking, but the pattern of column names it describes matches
        /// the SealedRoadsIRIS patch.
        /// </summary>
        public override string Description { get { return "Normalise Columns 86 - Car Parking: Shorten PavementSubbase to pavSubBase"; } }
        public NormaliseColumns086CarParks()
        {
            // Explicitly false; handling of a failing command is left to the SqlPatch base.
            this.IgnoreError = false;
            #region Normal Tables
            // The bare column uses a capital B in pavementSubBase, unlike the Subbase spelling of
            // every later old name in both regions.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubBase", "pavSubBase", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseAcquisitionType", "pavSubBaseAcquisitionType", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseCapex", "pavSubBaseCapex", true, false));
            // ConditionIndex and, on the next line, ConditionIndexRaw keep their full suffixes
            // under pavSubBase.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseConditionIndex", "pavSubBaseConditionIndex", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseConditionIndexRaw", "pavSubBaseConditionIndexRaw", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseDateAcquisition", "pavSubBaseDateAcquisition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseDateBuilt", "pavSubBaseDateBuilt", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseFAClass", "pavSubBaseFAClass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseFairValue", "pavSubBaseFairValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseFairValueHierarchy", "pavSubBaseFairValueHierarchy", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseFar", "pavSubBaseFar", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseFASubclass", "pavSubBaseFASubclass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbasePattern", "pavSubBasePattern", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseResidual", "pavSubBaseResidual", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseUL", "pavSubBaseUL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseURR", "pavSubBaseURR", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseValDate", "pavSubBaseValDate", true, false));
            // Closes the main list at 18 pairs; the archive-only columns AD, Age, DailyDep, EL,
            // ResidualValue, RUL, RV and WDV are not paired for CarParks.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks", "pavementSubbaseWIP", "pavSubBaseWIP", true, false));
            #endregion
            #region Archive Tables
            // The archive region repeats all 18 main pairs and interleaves the eight extra ones,
            // giving 26 commands here and 44 overall.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubBase", "pavSubBase", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseAcquisitionType", "pavSubBaseAcquisitionType", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseAD", "pavSubBaseAD", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseAge", "pavSubBaseAge", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseCapex", "pavSubBaseCapex", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseConditionIndex", "pavSubBaseConditionIndex", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseConditionIndexRaw", "pavSubBaseConditionIndexRaw", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseDailyDep", "pavSubBaseDailyDep", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseDateAcquisition", "pavSubBaseDateAcquisition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseDateBuilt", "pavSubBaseDateBuilt", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseEL", "pavSubBaseEL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseFAClass", "pavSubBaseFAClass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseFairValue", "pavSubBaseFairValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseFairValueHierarchy", "pavSubBaseFairValueHierarchy", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseFar", "pavSubBaseFar", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseFASubclass", "pavSubBaseFASubclass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbasePattern", "pavSubBasePattern", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseResidual", "pavSubBaseResidual", true, false));
            // ResidualValue is paired separately from Residual, so the two columns map to distinct
            // names.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseResidualValue", "pavSubBaseResidualValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseRUL", "pavSubBaseRUL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseRV", "pavSubBaseRV", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseUL", "pavSubBaseUL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseURR", "pavSubBaseURR", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseValDate", "pavSubBaseValDate", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseWDV", "pavSubBaseWDV", true, false));
            // The final command; like every other call in this file it passes true, false.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived", "pavementSubbaseWIP", "pavSubBaseWIP", true, false));
            #endregion
        }
        
    }
}
