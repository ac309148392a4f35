/*
 * Appends SQL commands to the inherited SqlQueryCommand list that move TrafficMgmtDevices risk
 * data out of TrafficMgmtDevices and TrafficMgmtDevices_archived. The copy helper comes first.
 * Eighteen column drops per table follow, then 28 combo-box updates for RisksForm, then 25
 * removals, so no removal precedes an update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration094_TrafficMgmtDevices : SqlPatch
    {
        #region Overrides of SqlPatch

        /// <summary>
        /// Gets a value that indicates the ID of this patch.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("5b569369-aced-4b23-b8ed-0fb447341b8f"); }
        }

        /// <summary>
        /// Gets a value that describes this patch.
        /// </summary>
        public override string Description
        {
            get { return "Migrate TrafficMgmtDevices Risk Assessment values to Risk MD List Table"; }
        }

        #endregion

        /// <summary>
        /// Constructs an instance of this class.
        /// </summary>
        public RiskAssessmentMigration094_TrafficMgmtDevices()
        {
            // Placed before the try so the value is set regardless of what fails later.
            IgnoreError = false;

            try
            {
                // Receives the list while it holds no drop commands yet, so its entries come
                // before the TrafficMgmtDevices columns are dropped.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "TrafficMgmtDevices");
                // Each of the 18 columns gets a drop on the live table and, in a later pass, on
                // the archived table.
                var columnsToBeRemoved = new List<string> {
                    "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer",
                    "assetLocation", "outageTime", "noOfFailure",
                    "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality",
                    "economicCriticality", "criticality", "failurePotential", "targetRating",
                    "sizeOfPart", "difficultyOfRepair", "costOfRepair"
                };

                // These three names are not dictionary keys, so the update maps each to itself and
                // the removal skips them.
                var sharedMDColumn = new List<string> { "rater", "recommendedAction", "actionPriority" };

                // Keys are old combo-box names and values are their targets. overallRiskIndex maps
                // to ori and all other 24 map to themselves. Adding a key twice would throw here,
                // and the exception would only be logged.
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

                // Yields the value for a known key or the fallback otherwise; recommendedAction
                // therefore yields recommendedAction.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) =>
                        mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("TrafficMgmtDevices", column)));
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("TrafficMgmtDevices_archived", column)));

                // 25 keys united with 3 shared names give 28 updates. The MDCB suffix goes on both
                // names, so overallRiskIndexMDCB is pointed at oriMDCB for the TrafficMgmtDevices
                // table under RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(sharedMDColumn).ToList().ForEach(mdComboBox =>
                SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "TrafficMgmtDevices", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Queued after every update and limited to the 25 keys, so the shared combo boxes
                // are not removed.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "TrafficMgmtDevices")));
                
            }
            catch (Exception error)
            {
                // The error is logged and dropped; the patch still exists, holding whatever
                // commands were added before it.
                Logger.Error(error);
            }

        }
    }
}
