/*
 * Queues a migration for the Conduit table from the constructor, adding commands to the inherited
 * SqlQueryCommand list without touching the database directly.
 * RiskPatchHelper.CopyValueToRiskTable gets the list first. After that come 36 column drops across
 * Conduit and Conduit_archived, 28 combo-box update commands targeting RisksForm, and 25 combo-box
 * remove commands. The list order matches the order of the Add calls in the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// Provides ID and Description overrides for SqlPatch, and all queuing happens in the
    /// constructor.
    /// </summary>
    class RiskAssessmentMigration021_Conduit : SqlPatch
    {
        public override Guid ID
        {
            // The Guid is rebuilt from one literal on every get, so repeated reads are equal.
            get { return new Guid("9e60cf3c-27af-42c5-8643-ca3e591d2e7b"); }
        }

        public override string Description
        {
            get { return "Migrate Conduit Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration021_Conduit()
        {
            IgnoreError = false;
            try
            {

                // This is placed before the drops, so any commands it appends come ahead of the
                // removal of the columns it copies.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Conduit");

                // Each of these 18 columns is dropped from Conduit and from Conduit_archived, so
                // 36 commands are queued.
                var riskSourceColumns = new List<string>()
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


                // These are not dictionary keys, so they take part in the update step only and are
                // never removed.
                var mdListRelatedColumns = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Old combo-box name to new name, without the MDCB suffix. Only overallRiskIndex
                // is renamed, to ori, and the remaining 24 entries are identity mappings. All 25
                // keys are updated and then removed.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>()
                {
                    { "overallRiskIndex", "ori" },
                    { "typeOfCustomerCond", "typeOfCustomerCond" },
                    { "noOfCustomerCond", "noOfCustomerCond" },
                    { "outageTimeCond", "outageTimeCond" },
                    { "noOfFailureCond", "noOfFailureCond" },
                    { "difficultyOfRepairCond", "difficultyOfRepairCond" },
                    { "probabilityFailureCond", "probabilityFailureCond" },
                    { "likelihoodFailureCond", "likelihoodFailureCond" },
                    { "criticalityCond", "criticalityCond" },
                    { "environmentalCriticalityCond", "environmentalCriticalityCond" },
                    { "socialCriticalityCond", "socialCriticalityCond" },
                    { "economicCriticalityCond", "economicCriticalityCond" },
                    { "publicHSCriticalityCond", "publicHSCriticalityCond" },
                    { "costOfRepairCond", "costOfRepairCond" },
                    { "assetLocationCond", "assetLocationCond" },
                    { "hazardRatingCond", "hazardRatingCond" },
                    { "typeOfCustomer", "typeOfCustomer" },
                    { "difficultyOfRepair", "difficultyOfRepair" },
                    { "probabilityFailure", "probabilityFailure" },
                    { "likelihoodFailure", "likelihoodFailure" },
                    { "criticality", "criticality" },
                    { "environmentalCriticality", "environmentalCriticality" },
                    { "socialCriticality", "socialCriticality" },
                    { "economicCriticality", "economicCriticality" },
                    { "publicHSCriticality", "publicHSCriticality" }
                };

                // Returns the mapped value when the old name is a key, else the default. Passing
                // the same name twice makes recommendedAction map to itself and overallRiskIndex
                // map to ori.
                Func<string, string, string> getNewCollectionName = (string oldCollectionName, string defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ?
                        mdComboBoxesToBeRemoved[oldCollectionName] :
                        defaultCollectionName;
                };

                // Conduit drops are appended before any Conduit_archived drop.
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Conduit", column));  });
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Conduit_archived", column)); });

                // There are 25 keys and 3 extra names with no overlap, so Union gives 28 entries
                // in first-seen order. Each is passed as old MDCB name, Conduit, new MDCB name,
                // RisksForm, e.g. overallRiskIndexMDCB with oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(mdListRelatedColumns).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Conduit",
                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // These come after all updates, only for the dictionary keys, and use the old MDCB
                // name against Conduit.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Conduit")));
            }
            catch (Exception ex)
            {
                // A thrown exception is logged rather than propagated, so construction completes
                // with a partially filled list.
                Logger.Error(ex);
            }
        }
    }
}
