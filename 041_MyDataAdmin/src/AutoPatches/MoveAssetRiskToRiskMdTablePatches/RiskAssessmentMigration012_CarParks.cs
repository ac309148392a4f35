/*
 * Fills SqlQueryCommand in the constructor with the ordered commands that move CarParks
 * risk-assessment values into the risk table and delete the outdated columns and combo-box items.
 * RiskPatchHelper contributes first. Drop-column commands for CarParks and CarParks_archived
 * follow, then updates that point combo-box items at RisksForm, then removals. Exceptions are
 * logged and swallowed, so a failure leaves only the commands added before it.
 */
namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MyData.Components.Patch;

    internal class RiskAssessmentMigration012_CarParks : SqlPatch
    {
        public override Guid ID => new Guid("b24125c8-21e7-47f8-8427-da65da8f9e42");

        public override String Description => "Migrate CarParks Risk Assessment values to Risk MD List Table";

        public RiskAssessmentMigration012_CarParks()
        {
            IgnoreError = false;
            try
            {
                // Runs first, so anything it adds to SqlQueryCommand precedes the column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "CarParks");

                // Eighteen columns dropped from both CarParks and CarParks_archived, giving 36
                // commands.
                List<String> columnsToBeDropped = new List<String>
                {
                    "overallRiskIndexRaw"       ,
                    "typeOfCustomer"            ,
                    "noOfCustomer"              ,
                    "assetLocation"             ,
                    "outageTime"                ,
                    "noOfFailure"               ,
                    "probabilityFailure"        ,
                    "likelihoodFailure"         ,
                    "publicHSCriticality"       ,
                    "environmentalCriticality"  ,
                    "socialCriticality"         ,
                    "economicCriticality"       ,
                    "criticality"               ,
                    "failurePotential"          ,
                    "targetRating"              ,
                    "sizeOfPart"                ,
                    "difficultyOfRepair"        ,
                    "costOfRepair"              ,
                };

                // These are updated but never removed because they are not dictionary keys. Their
                // name stays the same, so rater maps raterMDCB to raterMDCB.
                List<String> combosToBeUpdate = new List<String>
                {
                    "rater"                 ,
                    "recommendedAction"     ,
                    "actionPriority"        ,
                };

                // Old combo-box name mapped to its RisksForm name. Only overallRiskIndex is
                // renamed (to ori); the other 24 are identity entries. Each key is updated and
                // then removed. A duplicate key would throw in the initializer, and the catch
                // would log it.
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

                // Returns the mapped name or the default. The default is always the same name in
                // the call below.
                Func<String, String, String> getNewCollectionName = (oldCollectionName, defaultCollection) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollection;

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("CarParks", column)));

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("CarParks_archived", column)));

                // 25 keys followed by 3 extra names, with no overlap, give 28 update commands. For
                // example, overallRiskIndex gives overallRiskIndexMDCB to oriMDCB, and
                // recommendedAction maps to itself.
                mdComboBoxesToBeRemoved.Keys.Union(combosToBeUpdate).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "CarParks", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Only the 25 keys are removed, after all the updates have been added, so each
                // removal follows the update of the same item.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "CarParks")));
            }
            catch (Exception ex)
            {
                // Not rethrown: the object is still built, holding whatever commands were added
                // before the exception.
                Logger.Error(ex);
            }
        }
    }
}
