/*
 * Builds, in its constructor, the ordered set of SQL commands for a patch on the
 * ChemicalStructures table and its ChemicalStructures_archived twin. The inherited SqlQueryCommand
 * collection is first handed to RiskPatchHelper.CopyValueToRiskTable. It then receives column
 * drops for both tables, then combo box update commands, then combo box removal commands. ID and
 * Description return fixed values. An exception while the commands are built is logged and not
 * rethrown.
 */
using MyData.Components.Patch;
using MyData.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration013_ChemicalStructures : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("26bc2327-f7bc-4a19-958b-d8aa6a95dd5e");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate ChemicalStructures Risk Assessment values to Risk MD List Table";
            }
        }
        public RiskAssessmentMigration013_ChemicalStructures()
        {
            this.IgnoreError = false;

            try
            {

                // This gets the same command collection before anything else is added, so its
                // commands are queued ahead of every drop, update and removal below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "ChemicalStructures");

                // These 18 column names are each queued for dropping from both the live table and
                // the _archived table, giving 36 drop commands.
                var columnsToBeDropped = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", 
                    "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", 
                    "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };

                var mdComboBoxesToBeUpdated = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // This map has 25 entries, from old combo box name to target collection name. Only
                // overallRiskIndex maps to a different name, ori. A duplicate key would make this
                // initializer throw, and the catch would then leave only the commands from
                // CopyValueToRiskTable.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>
                {
                    { "overallRiskIndex", "ori" },
                    { "typeOfCustomerCond", "typeOfCustomerCond" },{ "noOfCustomerCond", "noOfCustomerCond" },{ "outageTimeCond", "outageTimeCond" },
                    { "noOfFailureCond", "noOfFailureCond" },{ "difficultyOfRepairCond", "difficultyOfRepairCond" },{ "probabilityFailureCond", "probabilityFailureCond" },{ "likelihoodFailureCond", "likelihoodFailureCond" },{ "criticalityCond", "criticalityCond" },
                    { "environmentalCriticalityCond", "environmentalCriticalityCond" },{ "socialCriticalityCond", "socialCriticalityCond" },{ "economicCriticalityCond", "economicCriticalityCond" },{ "publicHSCriticalityCond", "publicHSCriticalityCond" },
                    { "costOfRepairCond", "costOfRepairCond" },{ "assetLocationCond", "assetLocationCond" },{ "hazardRatingCond", "hazardRatingCond" },
                    { "typeOfCustomer", "typeOfCustomer" },{ "difficultyOfRepair", "difficultyOfRepair" },{ "probabilityFailure", "probabilityFailure" },{ "likelihoodFailure", "likelihoodFailure" },
                    { "criticality", "criticality" }, { "environmentalCriticality", "environmentalCriticality" },{ "socialCriticality", "socialCriticality" },{ "economicCriticality", "economicCriticality" },
                    { "publicHSCriticality", "publicHSCriticality" } };


                // Returns the mapped name for a key and the fallback otherwise: overallRiskIndex
                // gives ori, and rater gives rater. The ContainsKey check keeps the three
                // update-only names away from the indexer, which would throw for them.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                };

                //remove column from risk table
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ChemicalStructures", column)));
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ChemicalStructures_archived", column)));

                // Union joins the 25 keys and the 3 update-only names without duplicates, so 28
                // update commands are queued, all before the 25 removals below, which touch keys
                // only. Both names get an MDCB suffix, so overallRiskIndexMDCB is pointed at
                // oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(mdComboBoxesToBeUpdated).ToList()
                    .ForEach(mdComboBox =>
                           SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "ChemicalStructures", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));



                /* remove violated mdComboBoxes from table. */
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "ChemicalStructures")));

            }
            catch (Exception ex)
            {
                // Because the exception is swallowed, the constructor still finishes, keeping
                // whatever commands were queued before the failure.
                Logger.Error(ex);
            }
        }
    }
}
