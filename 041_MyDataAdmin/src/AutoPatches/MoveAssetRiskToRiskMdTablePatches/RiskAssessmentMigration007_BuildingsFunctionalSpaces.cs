/*
 * Fills SqlQueryCommand, during construction, with the commands that move
 * BuildingsFunctionalSpaces risk-assessment data to the risk table and clear out the old storage.
 * RiskPatchHelper receives the list first. The constructor then appends, in order, column drops
 * for the live and _archived tables, combo-box updates that point items at RisksForm, and removals
 * of the superseded items. Any exception while building is logged and swallowed, which can leave
 * the list partly filled.
 */
namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MyData.Components.Patch;

    internal class RiskAssessmentMigration007_BuildingsFunctionalSpaces : SqlPatch
    {
        public override Guid ID => new Guid("3d44d8b2-1bbc-4632-bc5e-a51f148ca00a");

        public override String Description => "Migrate BuildingsFunctionalSpaces Risk Assessment values to Risk MD List Table";

        public RiskAssessmentMigration007_BuildingsFunctionalSpaces()
        {
            IgnoreError = false;
            try
            {
                // Called first, so anything it adds to SqlQueryCommand comes before the column
                // drops below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "BuildingsFunctionalSpaces");

                // Eighteen columns, each dropped from both the base table and its _archived copy,
                // for 36 drop commands. Some of them, such as noOfCustomer and outageTime, appear
                // in the dictionary below only as their Cond variants.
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

                // These combo boxes are updated but never removed. None of them is a key of
                // mdComboBoxesToBeRemoved, so getNewCollectionName keeps the name as it is; for
                // example, rater maps raterMDCB to raterMDCB.
                List<String> combosToBeUpdate = new List<String>
                {
                    "rater"                 ,
                    "recommendedAction"     ,
                    "actionPriority"        ,
                };

                // Combo boxes to update and then remove, keyed by old name, with the RisksForm
                // name as the value. Only overallRiskIndex is renamed (to ori); the other 24 map
                // to themselves. A repeated key would make the initializer throw, and the catch
                // would then log it.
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

                // Returns the mapped name for a known key, otherwise the given default. Every call
                // below passes the same name for both arguments, so unknown names come back
                // unchanged.
                Func<String, String, String> getNewCollectionName = (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BuildingsFunctionalSpaces", column)));

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BuildingsFunctionalSpaces_archived", column)));

                // Union puts the 3 combosToBeUpdate after the 25 keys and has no duplicates to
                // drop, giving 28 update commands. For overallRiskIndex, the command maps
                // overallRiskIndexMDCB to oriMDCB.
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(combosToBeUpdate)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "BuildingsFunctionalSpaces", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Runs after all the updates, so each update command comes before the removal of
                // the same item. Only the 25 keys are removed.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "BuildingsFunctionalSpaces")));
            }
            catch (Exception ex)
            {
                // Not rethrown, so construction still succeeds with whatever commands were added
                // before the failure.
                Logger.Error(ex);
            }
        }
    }
}
