/*
 * Builds, in the constructor, the ordered SqlQueryCommand list that moves BuildingsInfrastructure
 * risk-assessment values into the risk table and removes the old per-asset columns and combo-box
 * items. RiskPatchHelper adds to the list first. Then come drop commands for
 * BuildingsInfrastructure and BuildingsInfrastructure_archived, update commands that point
 * combo-box items at RisksForm, and finally removal commands. An exception at any step is logged
 * rather than rethrown, so the list keeps only what was added up to that point.
 */
namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MyData.Components.Patch;

    internal class RiskAssessmentMigration008_BuildingsInfrastructure : SqlPatch
    {
        public override Guid ID => new Guid("aaf9728c-9e07-4504-89c0-9f8d9c669e39");

        public override String Description => "Migrate BuildingsInfrastructure Risk Assessment values to Risk MD List Table";

        public RiskAssessmentMigration008_BuildingsInfrastructure()
        {
            IgnoreError = false;
            try
            {
                // Runs before anything else, so whatever it adds to SqlQueryCommand precedes the
                // column drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "BuildingsInfrastructure");

                // The same 18 column names are dropped from the base table and from the _archived
                // table, for 36 commands in total.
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

                // Kept after the migration: these names are not dictionary keys, so they receive
                // an update command under their own name (for example, actionPriorityMDCB to
                // actionPriorityMDCB) and no removal.
                List<String> combosToBeUpdate = new List<String>
                {
                    "rater"                 ,
                    "recommendedAction"     ,
                    "actionPriority"        ,
                };

                // Old combo-box name mapped to its name on RisksForm. Only overallRiskIndex
                // changes (to ori); the remaining 24 map to themselves. Each key is both updated
                // and then removed. Because the initializer uses Add, a duplicate key would throw
                // and the catch would log it.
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

                // Dictionary lookup with a fallback. Both arguments are always the same name
                // below, so a name that is not a key comes back as is.
                Func<String, String, String> getNewCollectionName = (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BuildingsInfrastructure", column)));

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BuildingsInfrastructure_archived", column)));

                // 25 keys followed by the 3 combosToBeUpdate, with none shared, give 28 update
                // commands. For example, overallRiskIndex produces overallRiskIndexMDCB to
                // oriMDCB, and rater produces raterMDCB to raterMDCB.
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(combosToBeUpdate)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "BuildingsInfrastructure", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Only the 25 dictionary keys are removed, and only after every update has been
                // added, so each item is updated before it is removed.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "BuildingsInfrastructure")));
            }
            catch (Exception ex)
            {
                // Logged and swallowed. The patch object is still constructed, holding the
                // commands added before the failure.
                Logger.Error(ex);
            }
        }
    }
}
