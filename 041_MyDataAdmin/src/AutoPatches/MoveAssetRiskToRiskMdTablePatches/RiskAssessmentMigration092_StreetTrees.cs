/*
 * Appends SQL commands to the inherited SqlQueryCommand list that move StreetTrees risk data out
 * of StreetTrees and StreetTrees_archived. The copy helper is queued first, then the column drops,
 * then the combo-box updates targeting RisksForm, then the removals. Because of this order, drops
 * follow the copy and removals follow every update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration092_StreetTrees : SqlPatch
    {
        #region Overrides of SqlPatch

        /// <summary>
        /// Gets a value that indicates the ID of this patch.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("364d293d-507f-43b7-8129-6ecf221dd165"); }
        }

        /// <summary>
        /// Gets a value that describes this patch.
        /// </summary>
        public override string Description
        {
            get { return "Migrate StreetTrees Risk Assessment values to Risk MD List Table"; }
        }

        #endregion

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        public RiskAssessmentMigration092_StreetTrees()
        {
            // Assigned outside the try, so the setting stands even if an exception interrupts
            // command building.
            IgnoreError = false;

            try
            {
                // Runs before any drop is queued, so its commands come ahead of those that delete
                // the StreetTrees columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "StreetTrees");
                // Each of these 18 columns is dropped from StreetTrees and then, in a second pass,
                // from StreetTrees_archived.
                var columnsToBeRemoved = new List<string> {
                    "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer",
                    "assetLocation", "outageTime", "noOfFailure",
                    "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality",
                    "economicCriticality", "criticality", "failurePotential", "targetRating",
                    "sizeOfPart", "difficultyOfRepair", "costOfRepair"
                };

                // Absent from the dictionary below, so these names fall back to themselves in the
                // update and are skipped by the removal.
                var sharedMDColumn = new List<string> { "rater", "recommendedAction", "actionPriority" };

                // Maps each old combo-box name to its new name. Only overallRiskIndex is renamed,
                // to ori, and the remaining 24 keep their names. A repeated key would throw here,
                // and the catch would log it and leave the list empty.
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

                // A lookup with fallback: a key returns its value, anything else returns
                // defaultCollectionName, so actionPriority maps to actionPriority.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetTrees", column)));
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StreetTrees_archived", column)));

                // The 25 keys plus 3 shared names give 28 distinct updates. Each name gets the
                // MDCB suffix, so typeOfCustomerCondMDCB is updated to typeOfCustomerCondMDCB and
                // overallRiskIndexMDCB to oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(sharedMDColumn).ToList().ForEach(mdComboBox =>
                SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "StreetTrees", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Queued after every update; the 25 keys are removed, while rater,
                // recommendedAction and actionPriority remain.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "StreetTrees")));
                
            }
            catch (Exception error)
            {
                // Swallows the error after logging it; commands appended before the throw stay in
                // the list.
                Logger.Error(error);
            }

        }
    }
}
