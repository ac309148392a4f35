/*
 * Builds, in its constructor, the sequence of SQL commands for a patch on the Civil table and on
 * Civil_archived. The shared SqlQueryCommand collection goes first to
 * RiskPatchHelper.CopyValueToRiskTable. It then gets the same column drops for both tables, then
 * combo box update commands, and last, removal commands for a subset of those boxes. Failures
 * while building the commands are logged inside the constructor rather than thrown to the caller.
 */
using MyData.Components.Patch;
using MyData.Resource;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    /// <summary>
    /// SqlQueryCommand comes from the SqlPatch base; this class only fills it, and does so entirely
    /// in the constructor.
    /// </summary>
    class RiskAssessmentMigration014_Civil : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("14efd04b-58e1-4753-b5ca-97915720e4be");
            }
        }

        public override string Description
        {
            get
            {
                return "Migrate Civil Risk Assessment values to Risk MD List Table";
            }
        }
        public RiskAssessmentMigration014_Civil()
        {
            this.IgnoreError = false;

            try
            {

                // This is called before any other command is added, so the commands it puts into
                // the shared collection come first.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Civil");

                // There are 18 columns here, each queued for dropping on Civil and again on
                // Civil_archived, for 36 drop commands in all.
                var columnsToBeDropped = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", 
                    "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure",
                    "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", 
                    "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };

                // rater, recommendedAction and actionPriority are not keys of the map below, so
                // they get update commands but no removal, and each keeps its own name as target.
                var mdComboBoxesToBeUpdated = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // The 25 keys are both the boxes to remove and the lookup for target names. Every
                // value equals its key except overallRiskIndex, which maps to ori.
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


                // Example: ("overallRiskIndex", "overallRiskIndex") returns "ori", while
                // ("actionPriority", "actionPriority") is not a key and returns the fallback
                // "actionPriority".
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

                };

                //remove column from risk table
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Civil", column)));
                columnsToBeDropped.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Civil_archived", column)));

                // The 25 keys plus 3 extra names give 28 distinct entries, so 28 update commands
                // are queued. Each source name and target name has MDCB appended, and every call
                // passes RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(mdComboBoxesToBeUpdated).ToList()
                    .ForEach(mdComboBox =>
                           SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Civil", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));



                /* remove violated mdComboBoxes from table. */
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(
                    PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Civil")));

            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown, so a failure part way leaves a patch
                // holding only the commands queued up to that point.
                Logger.Error(ex);
            }
        }
    }
}
