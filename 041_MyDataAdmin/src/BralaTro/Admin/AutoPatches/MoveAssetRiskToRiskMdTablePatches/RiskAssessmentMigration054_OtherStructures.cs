/*
 * Queues, from its constructor, the SQL commands that pass OtherStructures risk values to
 * RiskPatchHelper and then retire the old risk columns and combo boxes. Every step only appends to
 * the inherited SqlQueryCommand list, so the order of the calls below is the order of the
 * commands. That order is: the copy, 36 column drops across OtherStructures and
 * OtherStructures_archived, 28 combo-box updates, then 25 removals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration054_OtherStructures : SqlPatch
    {
        /// <summary>
        /// Parsed from a constant string on each read, so every call returns the same Guid.
        /// </summary>
        public override Guid ID
        {
            get { return Guid.Parse("f7d4a164-8145-4cce-ac52-134f0ad12998"); }
        }
        public override string Description
        {
            get { return "Migrate OtherStructures Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration054_OtherStructures()
        {
            // Set before the try block, so it holds even if building the command list fails part
            // way.
            IgnoreError = false;
            try
            {
                // Called before any drop is appended, so whatever it adds to the shared list sits
                // ahead of the column drops.
                RiskPatchHelper.CopyValueToRiskTable(this.SqlQueryCommand, "OtherStructures");
                var columnListToBeRemoved = new List<string>
                    {
                        "overallRiskIndexRaw",
                        "typeOfCustomer",
                        "noOfCustomer",
                        "assetLocation",
                        "outageTime",
                        "noOfFailure",
                        "probabilityFailure",
                        "likelihoodFailure",
                        "publicHSCriticality",
                        "environmentalCriticality",
                        "socialCriticality",
                        "economicCriticality",
                        "criticality",
                        "failurePotential",
                        "targetRating",
                        "sizeOfPart",
                        "difficultyOfRepair",
                        "costOfRepair"
                    };
                var mdComboBoxListToBeUpdated = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Maps each old combo-box name, without the MDCB suffix, to the name it is updated
                // to. Only overallRiskIndex changes, to ori; every other key maps to itself. A
                // repeated key would make this initializer throw, and the catch below would log
                // it.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>{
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
                    {"publicHSCriticality", "publicHSCriticality"},
                };
                // Falls back to the given default for names that are not keys, so rater gives
                // rater while overallRiskIndex gives ori.
                Func<string, string, string> getNewCollectionName =
                    (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName)
                                                                      ? mdComboBoxesToBeRemoved[oldCollectionName]
                                                                      : defaultCollectionName;


                columnListToBeRemoved.ForEach(column => this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("OtherStructures", column)));

                // Drops the same 18 columns as above, so the live and archived tables lose
                // identical columns.
                columnListToBeRemoved.ForEach(column => this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("OtherStructures_archived", column)));

                // Union removes duplicates, giving the 25 keys plus rater, recommendedAction and
                // actionPriority, 28 names in all. Both sides get the MDCB suffix, so
                // overallRiskIndex becomes an update from overallRiskIndexMDCB to oriMDCB with
                // RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(mdComboBoxListToBeUpdated).ToList()
                    .ForEach(mdComboBox => this.SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "OtherStructures", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Appended after all the updates, so each removal follows its update in the list.
                // Only the 25 dictionary keys are removed, so the three names in
                // mdComboBoxListToBeUpdated are kept.
                mdComboBoxesToBeRemoved.Keys.ToList()
                    .ForEach(mdComboBox => this.SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "OtherStructures")));
            }
            catch (Exception exception)
            {
                // The exception is logged and not rethrown, so the constructor returns with
                // whatever commands were added before the failure.
                Logger.Error(exception);
            }
        }
    }
}
