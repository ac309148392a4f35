/*
 * Assembles, when constructed, the ordered SqlQueryCommand list that migrates BusShelters
 * risk-assessment values to the risk table and removes the obsolete columns and combo-box items.
 * RiskPatchHelper is given the list before anything else. Then come column drops for BusShelters
 * and BusShelters_archived, combo-box updates pointing at RisksForm, and finally removals. Any
 * exception is logged and swallowed, so the list may end up incomplete.
 */
namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MyData.Components.Patch;

    internal class RiskAssessmentMigration010_BusShelters : SqlPatch
    {
        public override Guid ID => new Guid("0c244bc6-2196-4f07-a986-cbcbb9f7d390");

        public override String Description => "Migrate BusShelters Risk Assessment values to Risk MD List Table";

        public RiskAssessmentMigration010_BusShelters()
        {
            IgnoreError = false;
            try
            {
                // Comes first so its contributions to SqlQueryCommand precede the column drops
                // below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "BusShelters");

                // Each of these 18 columns is dropped from BusShelters and from
                // BusShelters_archived, giving 36 commands.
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

                // These get an update command but no removal because they are not dictionary keys.
                // Their name is kept, so rater maps raterMDCB to raterMDCB.
                List<String> combosToBeUpdate = new List<String>
                {
                    "rater"                 ,
                    "recommendedAction"     ,
                    "actionPriority"        ,
                };

                // Maps each old combo-box name to its RisksForm name. Only overallRiskIndex maps
                // to a different name (ori); the other 24 map to themselves. Every key is updated
                // and then removed. A duplicated key would throw from the initializer, and the
                // catch would log it.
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

                // Returns the mapped name if the key exists, otherwise the default. Both arguments
                // are identical in every call below.
                Func<String, String, String> getNewCollectionName = (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BusShelters", column)));

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BusShelters_archived", column)));

                // 25 keys plus 3 extra names, with no duplicates for Union to drop, produce 28
                // update commands. For example, overallRiskIndex turns into overallRiskIndexMDCB
                // to oriMDCB.
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(combosToBeUpdate)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "BusShelters", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Removals follow all the updates, so an item is always updated first. Only the 25
                // keys are removed.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "BusShelters")));
            }
            catch (Exception ex)
            {
                // Logged only. The constructor returns normally with whatever commands were added
                // before the failure.
                Logger.Error(ex);
            }
        }
    }
}
