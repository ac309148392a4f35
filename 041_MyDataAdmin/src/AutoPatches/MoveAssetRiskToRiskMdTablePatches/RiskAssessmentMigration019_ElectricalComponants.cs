/*
 * Builds a migration for the ElectricalComponants table entirely in the constructor, by appending
 * commands to the inherited SqlQueryCommand list and querying nothing itself. The list is first
 * handed to RiskPatchHelper.CopyValueToRiskTable. Then 18 risk columns are dropped from
 * ElectricalComponants and from ElectricalComponants_archived. Next, 28 combo-box items are passed
 * to the update helper with RisksForm, and finally 25 of them are passed to the remove helper. The
 * order of the Add calls is the order of the resulting list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// Overrides ID and Description from SqlPatch and does all of its work when an instance is
    /// constructed.
    /// </summary>
    class RiskAssessmentMigration019_ElectricalComponants : SqlPatch
    {
        public override Guid ID
        {
            // A new Guid is parsed from the same literal on every get, so the value compares equal
            // across calls and instances.
            get { return new Guid("54758f18-35d3-4052-ac41-99022ebaf21c"); }
        }

        public override string Description
        {
            get { return "Migrate ElectricalComponants Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration019_ElectricalComponants()
        {
            IgnoreError = false;
            try
            {

                // This call comes before any drop is appended, so anything it adds to
                // SqlQueryCommand sits ahead of the commands that remove the source columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "ElectricalComponants");

                // There are eighteen columns, and each is dropped twice below, once from the live
                // table and once from its _archived twin, giving 36 drop commands.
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


                // These names are not keys of the dictionary below, so they reach the update
                // helper but never the remove helper, and they stay on the table.
                var mdListRelatedColumns = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Keys are old combo-box names and values are new names, with MDCB appended to
                // both later. Only overallRiskIndex changes, to ori, and every other entry maps to
                // itself. All 25 keys go to both the update and the remove step.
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

                // Returns the mapped name when the old name is a key and the given default
                // otherwise. Since the caller passes the same string twice, rater yields rater and
                // overallRiskIndex yields ori.
                Func<string, string, string> getNewCollectionName = (string oldCollectionName, string defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ?
                        mdComboBoxesToBeRemoved[oldCollectionName] :
                        defaultCollectionName;
                };

                // Drops for the live table are appended first, then those for the archived table,
                // each in list order.
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ElectricalComponants", column));  });
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ElectricalComponants_archived", column)); });

                // Union removes duplicates and keeps first-seen order. The 25 keys and the 3 list
                // columns don't overlap, so 28 update commands are appended. For example,
                // overallRiskIndex produces the arguments overallRiskIndexMDCB,
                // ElectricalComponants, oriMDCB, RisksForm, while rater produces raterMDCB for
                // both names.
                mdComboBoxesToBeRemoved.Keys.Union(mdListRelatedColumns).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "ElectricalComponants",
                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // These are appended after every update, only for the 25 dictionary keys, and
                // always with the old name, so overallRiskIndexMDCB is passed rather than oriMDCB.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "ElectricalComponants")));
            }
            catch (Exception ex)
            {
                // Any exception while the list is built is logged and not rethrown, so the
                // constructor returns normally with whatever commands were appended before the
                // throw.
                Logger.Error(ex);
            }
        }
    }
}
