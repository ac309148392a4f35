/*
 * Defines a SqlPatch whose constructor adds one PatchHelper.UpdateColumnValue_Command per column
 * pair to SqlQueryCommand. Each pair takes a SealedRoadsIRIS column beginning with pavementSubbase
 * or pavementSubBase and a name beginning with pavSubBase. The main table receives 18 pairs and
 * SealedRoadsIRIS_archived 26, the archive list repeating every main pair and adding eight more.
 * Every call passes the flags true then false, and the ID and Description properties only identify
 * the patch.
 */
using System;
using MyData.Components.Patch;
using MyData.Util;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Same shape as the other normalise patches in this folder: an internal class with a fixed ID
    /// and a constructor that only adds commands.
    /// </summary>
    class NormaliseColumns085RoadsIRISPavementSubBase : SqlPatch
    {
        /// <summary>
        /// A fixed literal, distinct from every other ID in this folder, so this patch can be told
        /// apart from them.
        /// </summary>
        public override Guid ID { get { return new Guid("{675FE4EB-79E3-47DD-8DC2-34B1776C8932}"); } }
        /// <summary>
        /// The text names the target as pavSubBase; the third argument of each call below is the
        /// exact spelling used.
        /// </summary>
        public override string Description { get { return "Normalise Columns 85 - Sealed Roads IRIS: Shorten PavementSubbase to pavSubBase"; } }
        public NormaliseColumns085RoadsIRISPavementSubBase()
        {
            // Errors are not marked to be ignored for any of the 44 commands this constructor
            // adds.
            this.IgnoreError = false;
            #region Normal Tables
            // Only this first pair spells the old name pavementSubBase with a capital B; every
            // other old name uses pavementSubbase, while all new names use pavSubBase, and the
            // strings are passed exactly as written.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubBase", "pavSubBase", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseAcquisitionType", "pavSubBaseAcquisitionType", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseCapex", "pavSubBaseCapex", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseConditionIndex", "pavSubBaseConditionIndex", true, false));
            // The Raw suffix stays after ConditionIndex, so pavementSubbaseConditionIndexRaw
            // becomes pavSubBaseConditionIndexRaw.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseConditionIndexRaw", "pavSubBaseConditionIndexRaw", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseDateAcquisition", "pavSubBaseDateAcquisition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseDateBuilt", "pavSubBaseDateBuilt", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseFAClass", "pavSubBaseFAClass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseFairValue", "pavSubBaseFairValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseFairValueHierarchy", "pavSubBaseFairValueHierarchy", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseFar", "pavSubBaseFar", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseFASubclass", "pavSubBaseFASubclass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbasePattern", "pavSubBasePattern", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseResidual", "pavSubBaseResidual", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseUL", "pavSubBaseUL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseURR", "pavSubBaseURR", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseValDate", "pavSubBaseValDate", true, false));
            // The main list ends here with 18 pairs; it lacks AD, Age, DailyDep, EL,
            // ResidualValue, RUL, RV and WDV, which only the archive list carries.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS", "pavementSubbaseWIP", "pavSubBaseWIP", true, false));
            #endregion
            #region Archive Tables
            // The archive region starts with the same capital-B first pair, then follows
            // case-insensitive alphabetical suffix order with the eight extra columns interleaved.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubBase", "pavSubBase", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseAcquisitionType", "pavSubBaseAcquisitionType", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseAD", "pavSubBaseAD", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseAge", "pavSubBaseAge", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseCapex", "pavSubBaseCapex", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseConditionIndex", "pavSubBaseConditionIndex", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseConditionIndexRaw", "pavSubBaseConditionIndexRaw", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseDailyDep", "pavSubBaseDailyDep", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseDateAcquisition", "pavSubBaseDateAcquisition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseDateBuilt", "pavSubBaseDateBuilt", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseEL", "pavSubBaseEL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseFAClass", "pavSubBaseFAClass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseFairValue", "pavSubBaseFairValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseFairValueHierarchy", "pavSubBaseFairValueHierarchy", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseFar", "pavSubBaseFar", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseFASubclass", "pavSubBaseFASubclass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbasePattern", "pavSubBasePattern", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseResidual", "pavSubBaseResidual", true, false));
            // ResidualValue sits next to Residual, and both keep their suffixes under the new
            // prefix: pavSubBaseResidual and pavSubBaseResidualValue.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseResidualValue", "pavSubBaseResidualValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseRUL", "pavSubBaseRUL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseRV", "pavSubBaseRV", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseUL", "pavSubBaseUL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseURR", "pavSubBaseURR", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseValDate", "pavSubBaseValDate", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseWDV", "pavSubBaseWDV", true, false));
            // The last of the 26 archive commands; the flags true, false match all other calls.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived", "pavementSubbaseWIP", "pavSubBaseWIP", true, false));
            #endregion
        }
        
    }
}
