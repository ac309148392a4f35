/*
 * Appends SQL commands to the inherited SqlQueryCommand list that move WaterDams risk data out of
 * WaterDams and WaterDams_archived. The copy helper is queued first, then drops of 18 columns from
 * each table. Combo-box updates under RisksForm come next, and removals last, so updates always
 * precede removals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration095_WaterDams : SqlPatch
    {
        #region Overrides of SqlPatch

        /// <summary>
        /// Gets a value that indicates the ID of this patch.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("08044e24-0992-437e-aa96-df98378a4a1f"); }
        }

        /// <summary>
        /// Gets a value that describes this patch.
        /// </summary>
        public override string Description
        {
            get { return "Migrate WaterDams Risk Assessment values to Risk MD List Table"; }
        }

        #endregion

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        public RiskAssessmentMigration095_WaterDams()
        {
            // Assigned before the try, so it stays set even if command building stops early.
            IgnoreError = false;

            try
            {
                // Called ahead of all drops, so anything it appends runs before the WaterDams
                // columns disappear.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "WaterDams");
                // Eighteen columns; the first pass drops them from WaterDams, the second from
                // WaterDams_archived, 36 commands total.
                var columnsToBeRemoved = new List<string> {
                    "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer",
                    "assetLocation", "outageTime", "noOfFailure",
                    "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality",
                    "economicCriticality", "criticality", "failurePotential", "targetRating",
                    "sizeOfPart", "difficultyOfRepair", "costOfRepair"
                };

                // With no dictionary entry, each of these names is updated to itself and excluded
                // from removal.
                var sharedMDColumn = new List<string> { "rater", "recommendedAction", "actionPriority" };

                // Old combo-box name to new name. Only overallRiskIndex is renamed, to ori, and
                // the other 24 are identity pairs. A duplicate key would throw during
                // initialization and reach the catch below.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>
                {
                    {"overallRiskIndex", "ori"},
                    {"typeOfCustomerCond", "typeOfCustomerCond"},
                    {"noOfCustomerCond", "noOfCustomerCond"},
                    {"outageTimeCond", "outageTimeCond"},
                    {"noOfFailureCond", "noOfFailureCond"},
                    {"difficultyOfRepairCond", "difficultyOfRepairCond"},
                    {"probabilityFailureCond", "probabilityFailureCond"},
                    {"likelihoodFailureCond", "likelihoodFailureCond"},
                    {"criticalityCond", "criticalityCond"},
                    {"environmentalCriticalityCond", "environmentalCriticalityCond"},
                    {"socialCriticalityCond", "socialCriticalityCond"},
                    {"economicCriticalityCond", "economicCriticalityCond"},
                    {"publicHSCriticalityCond", "publicHSCriticalityCond"},
                    {"costOfRepairCond", "costOfRepairCond"},
                    {"assetLocationCond", "assetLocationCond"},
                    {"hazardRatingCond", "hazardRatingCond"},
                    {"typeOfCustomer", "typeOfCustomer"},
                    {"difficultyOfRepair", "difficultyOfRepair"},
                    {"probabilityFailure", "probabilityFailure"},
                    {"likelihoodFailure", "likelihoodFailure"},
                    {"criticality", "criticality"},
                    {"environmentalCriticality", "environmentalCriticality"},
                    {"socialCriticality", "socialCriticality"},
                    {"economicCriticality", "economicCriticality"},
                    {"publicHSCriticality", "publicHSCriticality"}
                };

                // Looks the name up and falls back to the default when it is missing, so rater
                // maps to rater.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterDams", column)));
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterDams_archived", column)));

                // Union of 25 keys and 3 shared names gives 28 updates. Each name is suffixed with
                // MDCB, so overallRiskIndexMDCB becomes oriMDCB and socialCriticalityMDCB stays
                // socialCriticalityMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(sharedMDColumn).ToList().ForEach(mdComboBox =>
                SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "WaterDams", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Runs after every update is queued, removing only the 25 keys and keeping the
                // three shared combo boxes.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "WaterDams")));
                
            }
            catch (Exception error)
            {
                // Logs and suppresses the exception, leaving only the commands appended before it
                // in the list.
                Logger.Error(error);
            }

        }
    }
}
