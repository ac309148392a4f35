/*
 * Constructs the command list for a patch on the ControlSystems table and ControlSystems_archived.
 * All the work happens in the constructor and feeds the inherited SqlQueryCommand collection in a
 * fixed order. First come the commands from RiskPatchHelper.CopyValueToRiskTable, then the column
 * drops on both tables, then combo box updates for 28 names, then removals for 25 of them.
 * Exceptions are caught and logged.
 */
using MyData.Components.Patch;
using MyData.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration015_ControlSystems : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("2891cf16-9b92-47cc-a028-f65e623cca67");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate ControlSystems Risk Assessment values to Risk MD List Table";
            }
        }
        public RiskAssessmentMigration015_ControlSystems()
        {
            // This is assigned before the try block, so the setting holds even if building the
            // commands fails part way.
            this.IgnoreError = false;

            try
            {

                // Receives the command collection first, ahead of the drops that remove the
                // columns listed below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "ControlSystems");

                // Eighteen column names, each used twice: once for ControlSystems and once for its
                // archived table.
                var columnsToBeDropped = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", 
                    "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", 
                    "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };

                var mdComboBoxesToBeUpdated = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // overallRiskIndex is the only key whose target differs, mapping to ori; the other
                // 24 map to themselves. All 25 keys later get a removal command.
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


                // Falls back to the second argument when the first is not a key, e.g.
                // recommendedAction returns recommendedAction, while overallRiskIndex returns ori.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                };

                //remove column from risk table
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ControlSystems", column)));
                // The same 18 drops are repeated for the archived table, so both tables lose the
                // same columns.
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ControlSystems_archived", column)));

                // Union removes duplicates between the map keys and the update-only list, yielding
                // 28 names. Each name is queued as an update before any removal is queued.
                mdComboBoxesToBeRemoved.Keys.Union(mdComboBoxesToBeUpdated).ToList()
                    .ForEach(mdComboBox =>
                           SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "ControlSystems", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));



                /* remove violated mdComboBoxes from table. */
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "ControlSystems")));

            }
            catch (Exception ex)
            {
                // Swallowed here, so the constructor returns normally after a failure, with a
                // partial command set.
                Logger.Error(ex);
            }
        }
    }
}
