/*
 * Assembles a migration for the ConduitPits table in the constructor by queuing commands on the
 * inherited SqlQueryCommand list, with no database access in this class.
 * RiskPatchHelper.CopyValueToRiskTable receives the list first. Then 18 risk columns are dropped
 * from ConduitPits and ConduitPits_archived, 28 combo-box items are sent to the update helper with
 * RisksForm, and 25 of them are sent to the remove helper. Each step appends after the previous
 * one, so the list follows the code order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// Supplies ID and Description to SqlPatch and performs its whole setup in the constructor.
    /// </summary>
    class RiskAssessmentMigration020_ConduitPits : SqlPatch
    {
        public override Guid ID
        {
            // The same literal is parsed on each get, so every call and instance returns an equal
            // Guid.
            get { return new Guid("6de7c0dc-9407-41b8-a513-ebbb2f6f7583"); }
        }

        public override string Description
        {
            get { return "Migrate ConduitPits Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration020_ConduitPits()
        {
            IgnoreError = false;
            try
            {

                // Being called before the drops, anything this adds to SqlQueryCommand precedes
                // the commands that remove the columns it reads from.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "ConduitPits");

                // There are eighteen names, each dropped from ConduitPits and again from
                // ConduitPits_archived, for 36 drop commands.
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


                // These three are absent from the dictionary keys, so they are updated but not
                // removed.
                var mdListRelatedColumns = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Maps each old combo-box name to its new one before the MDCB suffix is added.
                // Only overallRiskIndex differs, becoming ori, and the other 24 map to themselves.
                // Every key is both updated and removed below.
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

                // Returns the dictionary value for a key and otherwise the default. With identical
                // arguments, actionPriority stays actionPriority and overallRiskIndex becomes ori.
                Func<string, string, string> getNewCollectionName = (string oldCollectionName, string defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ?
                        mdComboBoxesToBeRemoved[oldCollectionName] :
                        defaultCollectionName;
                };

                // The live-table drops all precede the archived-table drops.
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ConduitPits", column));  });
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ConduitPits_archived", column)); });

                // Union yields 28 distinct names in first-seen order, since the two sets share
                // none. Each call receives old name plus MDCB, ConduitPits, new name plus MDCB,
                // and RisksForm, so overallRiskIndex gives overallRiskIndexMDCB and oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(mdListRelatedColumns).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "ConduitPits",
                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // These follow all updates and cover only the 25 keys, always passing the old MDCB
                // name for ConduitPits.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "ConduitPits")));
            }
            catch (Exception ex)
            {
                // An exception thrown while queuing is logged and swallowed, leaving the list
                // holding only the commands added before it.
                Logger.Error(ex);
            }
        }
    }
}
