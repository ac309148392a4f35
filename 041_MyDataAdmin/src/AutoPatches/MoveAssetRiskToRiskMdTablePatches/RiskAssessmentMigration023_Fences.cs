/*
 * Prepares a migration for the Fences table inside the constructor, adding commands to the
 * inherited SqlQueryCommand list and running no queries itself. The list goes to
 * RiskPatchHelper.CopyValueToRiskTable first. Next come drops of 18 risk columns from Fences and
 * Fences_archived, then 28 combo-box update commands aimed at RisksForm, then 25 combo-box remove
 * commands. The list keeps the order in which the code adds to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// Supplies ID and Description to SqlPatch, and all commands are assembled in the constructor.
    /// </summary>
    class RiskAssessmentMigration023_Fences : SqlPatch
    {
        public override Guid ID
        {
            // Returns a Guid parsed from one fixed literal, equal on every get.
            get { return new Guid("7b2e92a0-2af3-4d10-b78f-5bc83878636a"); }
        }

        public override string Description
        {
            get { return "Migrate Fences Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration023_Fences()
        {
            IgnoreError = false;
            try
            {

                // Coming before the drops, any commands this appends are queued ahead of the
                // removal of the copied columns.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Fences");

                // The eighteen names are each dropped from Fences and from Fences_archived, for 36
                // commands.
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


                // None of these is a dictionary key, so they are updated but never removed.
                var mdListRelatedColumns = new List<string>()
                {
                    "rater",
                    "recommendedAction",
                    "actionPriority"
                };

                // Keys are old combo-box names and values new names, both lacking MDCB here. Only
                // overallRiskIndex maps elsewhere, to ori. All 25 keys go through both the update
                // and the remove step.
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

                // Returns the dictionary value for a known name, else the default. Called with the
                // same name twice, actionPriority stays as is and overallRiskIndex yields ori.
                Func<string, string, string> getNewCollectionName = (string oldCollectionName, string defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ?
                        mdComboBoxesToBeRemoved[oldCollectionName] :
                        defaultCollectionName;
                };

                // Fences drops are appended before all Fences_archived drops.
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Fences", column));  });
                riskSourceColumns.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Fences_archived", column)); });

                // The sets share no names, so Union gives 28 in first-seen order. Each call
                // receives old MDCB name, Fences, new MDCB name and RisksForm, for example
                // overallRiskIndexMDCB and oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(mdListRelatedColumns).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Fences",
                    getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // These are queued after all updates, for the 25 keys only, always with the old
                // MDCB name.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Fences")));
            }
            catch (Exception ex)
            {
                // An exception here is logged and swallowed, so the constructor finishes with
                // whatever was queued up to that point.
                Logger.Error(ex);
            }
        }
    }
}
