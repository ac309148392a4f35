/*
 * Builds, as the constructor runs, the ordered SqlQueryCommand list that shifts
 * BuildingsPlantAndEquipment risk-assessment values to the risk table and retires the old columns
 * and combo-box items. RiskPatchHelper is handed the list first. Drop-column commands for the base
 * and _archived tables follow, then update commands pointing combo-box items at RisksForm, then
 * removal commands. Exceptions are logged and not rethrown, so a failure part way through leaves a
 * partial list.
 */
namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MyData.Components.Patch;

    internal class RiskAssessmentMigration009_BuildingsPlantAndEquipment : SqlPatch
    {
        public override Guid ID => new Guid("b6107aef-1251-4b9d-879f-f844d1723120");

        public override String Description => "Migrate BuildingsPlantAndEquipment Risk Assessment values to Risk MD List Table";

        public RiskAssessmentMigration009_BuildingsPlantAndEquipment()
        {
            IgnoreError = false;
            try
            {
                // First step, so anything it adds to SqlQueryCommand lands ahead of the column
                // drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "BuildingsPlantAndEquipment");

                // Eighteen columns removed from BuildingsPlantAndEquipment and again from
                // BuildingsPlantAndEquipment_archived, giving 36 drop commands.
                List<String> columnsToBeDropped = new List<String>
                {
                    "overallRiskIndexRaw"            ,
                    "typeOfCustomer"                 ,
                    "noOfCustomer"                   ,
                    "assetLocation"                  ,
                    "outageTime"                     ,
                    "noOfFailure"                    ,
                    "probabilityFailure"             ,
                    "likelihoodFailure"              ,
                    "publicHSCriticality"            ,
                    "environmentalCriticality"       ,
                    "socialCriticality"              ,
                    "economicCriticality"            ,
                    "criticality"                    ,
                    "failurePotential"               ,
                    "targetRating"                   ,
                    "sizeOfPart"                     ,
                    "difficultyOfRepair"             ,
                    "costOfRepair"                   ,
                };

                // Updated to RisksForm but never removed, since none is a key in
                // mdComboBoxesToBeRemoved. getNewCollectionName therefore returns the same name;
                // for example, recommendedAction maps recommendedActionMDCB to
                // recommendedActionMDCB.
                List<String> combosToBeUpdate = new List<String>
                {
                    "rater"                 ,
                    "recommendedAction"     ,
                    "actionPriority"        ,
                };

                // Key is the current combo-box name and value is its RisksForm name.
                // overallRiskIndex becomes ori, and the other 24 keep their names. Every key is
                // updated and afterwards removed. A duplicate key would throw inside the
                // initializer and be logged by the catch.
                Dictionary<String, String> mdComboBoxesToBeRemoved = new Dictionary<String, String>
                {
                    { "overallRiskIndex"                  ,  "ori"} ,
                    { "typeOfCustomerCond"                ,  "typeOfCustomerCond"} ,
                    { "noOfCustomerCond"                  ,  "noOfCustomerCond"} ,
                    { "outageTimeCond"                    ,  "outageTimeCond"} ,
                    { "noOfFailureCond"                   ,  "noOfFailureCond"} ,
                    { "difficultyOfRepairCond"            ,  "difficultyOfRepairCond"} ,
                    { "probabilityFailureCond"            ,  "probabilityFailureCond"} ,
                    { "likelihoodFailureCond"             ,  "likelihoodFailureCond"} ,
                    { "criticalityCond"                   ,  "criticalityCond"} ,
                    { "environmentalCriticalityCond"      ,  "environmentalCriticalityCond"} ,
                    { "socialCriticalityCond"             ,  "socialCriticalityCond"} ,
                    { "economicCriticalityCond"           ,  "economicCriticalityCond"} ,
                    { "publicHSCriticalityCond"           ,  "publicHSCriticalityCond"} ,
                    { "costOfRepairCond"                  ,  "costOfRepairCond"} ,
                    { "assetLocationCond"                 ,  "assetLocationCond"} ,
                    { "hazardRatingCond"                  ,  "hazardRatingCond"} ,
                    { "typeOfCustomer"                    ,  "typeOfCustomer"} ,
                    { "difficultyOfRepair"                ,  "difficultyOfRepair"} ,
                    { "probabilityFailure"                ,  "probabilityFailure"} ,
                    { "likelihoodFailure"                 ,  "likelihoodFailure"} ,
                    { "criticality"                       ,  "criticality"} ,
                    { "environmentalCriticality"          ,  "environmentalCriticality"} ,
                    { "socialCriticality"                 ,  "socialCriticality"} ,
                    { "economicCriticality"               ,  "economicCriticality"} ,
                    { "publicHSCriticality"               ,  "publicHSCriticality"} ,
                };

                // Falls back to the default when the name is not a key. Since callers pass the
                // same name twice, unmatched names are returned unchanged.
                Func<String, String, String> getNewCollectionName = (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BuildingsPlantAndEquipment", column)));

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BuildingsPlantAndEquipment_archived", column)));

                // The union yields the 25 keys and then the 3 extra combos, 28 in all with no
                // overlap. Each becomes one update command from name plus MDCB to new name plus
                // MDCB, for example overallRiskIndexMDCB to oriMDCB.
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(combosToBeUpdate)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "BuildingsPlantAndEquipment", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Added after all updates, so the removal of an item always follows its update.
                // The three combosToBeUpdate are not removed.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "BuildingsPlantAndEquipment")));
            }
            catch (Exception ex)
            {
                // Not rethrown: construction completes and SqlQueryCommand holds only the commands
                // added before the exception.
                Logger.Error(ex);
            }
        }
    }
}
