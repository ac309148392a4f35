/*
 * Produces, while the constructor runs, the ordered SqlQueryCommand list that moves BusStop
 * risk-assessment values into the risk table and removes the old columns and combo-box items.
 * RiskPatchHelper adds its part first. The constructor then appends drops for BusStop and
 * BusStop_archived, updates pointing combo-box items at RisksForm, and finally removals. A thrown
 * exception is logged rather than propagated, leaving a possibly partial list.
 */
namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MyData.Components.Patch;

    internal class RiskAssessmentMigration011_BusStop : SqlPatch
    {
        public override Guid ID => new Guid("4dc5e85c-8fa8-4372-a17c-2e4e17dcf0bf");

        public override String Description => "Migrate BusStop Risk Assessment values to Risk MD List Table";

        public RiskAssessmentMigration011_BusStop()
        {
            IgnoreError = false;
            try
            {
                // Placed first so anything it adds to SqlQueryCommand comes ahead of the drops.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "BusStop");

                // 18 columns, each dropped from BusStop and again from BusStop_archived, for 36
                // drop commands.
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

                // Updated but kept, since none is a key of mdComboBoxesToBeRemoved. The lookup
                // returns the same name, so actionPriority maps actionPriorityMDCB to
                // actionPriorityMDCB.
                List<String> combosToBeUpdate = new List<String>
                {
                    "rater"                 ,
                    "recommendedAction"     ,
                    "actionPriority"        ,
                };

                // Old combo-box name mapped to its RisksForm name. overallRiskIndex becomes ori,
                // and all 24 others keep their names. These keys are first updated, then removed.
                // A repeated key would throw in the initializer and be logged by the catch.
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

                // Lookup with a default. Callers pass the same name twice, so a name missing from
                // the dictionary is returned unchanged.
                Func<String, String, String> getNewCollectionName = (oldCollectionName, defaultCollection) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollection;

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BusStop", column)));

                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("BusStop_archived", column)));

                // Union gives the 25 keys followed by the 3 extra names, 28 with nothing shared,
                // and one update command each. For example, overallRiskIndex produces
                // overallRiskIndexMDCB to oriMDCB.
                mdComboBoxesToBeRemoved
                    .Keys
                    .Union(combosToBeUpdate)
                    .ToList()
                    .ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "BusStop", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));

                // Comes after every update, so removals never precede the update of the same item.
                // The 3 extra names are not removed.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "BusStop")));
            }
            catch (Exception ex)
            {
                // Logged and not rethrown. Construction finishes with only the commands added so
                // far.
                Logger.Error(ex);
            }
        }
    }
}
