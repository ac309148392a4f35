/*
 * Prepares the SQL for migrating IrrigationChannel risk-assessment data into a risk table, by
 * appending commands to the inherited SqlQueryCommand in the constructor. The order is fixed. The
 * risk helper's copy commands come first, followed by 36 column drops across IrrigationChannel and
 * IrrigationChannel_archived. After those come 28 combo-box updates targeting RisksForm, and
 * finally removal of the 25 mapped combo boxes. One dictionary both chooses the target names for
 * the updates and limits which boxes are removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;
using Guid = System.Guid;
using DataTable = System.Data.DataTable;
using Cysalix.Data;
using MyData.Data;
using MyData.Admin.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
    class RiskAssessmentMigration039_IrrigationChannel : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("c8526bb0-c44d-4fe9-b213-171a3e230c7e"); }
        }

        public override string Description
        {
            get { return "Migrate IrrigationChannel Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration039_IrrigationChannel()
        {
            IgnoreError = false;
            try
            {
                // The helper is given SqlQueryCommand before any drops exist in it. Any commands
                // it appends therefore come before the columns that the later steps discard.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "IrrigationChannel");

                // These 18 names are applied twice, once to the live table and once to the
                // _archived table.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                // These boxes appear only in the update step. Their target name equals their own
                // name, and they survive the removal step.
                var extraComboBoxesToBeRemoved = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // Of the 25 entries, overallRiskIndex to ori is the only rename. The rest are
                // identity pairs kept so that their keys still feed the update and removal steps.
                var mdComboBoxesToBeRemoved = new Dictionary<string, string>
                    {
                        {"overallRiskIndex", "ori"},
                        {"typeOfCustomerCond", "typeOfCustomerCond"},
                        {"noOfCustomerCond", "noOfCustomerCond"},
                        {"outageTimeCond", "outageTimeCond"},
                        {"noOfFailureCond", "noOfFailureCond"},
                        {"difficultyOfRepairCond", "difficultyOfRepairCond"},
                        {"probabilityFailureCond", "probabilityFailureCond"},
                        {"likelihoodFailureCond", "likelihoodFailureCond"},
                        {"criticalityCond", "criticalityCond"},
                        {"environmentalCriticalityCond", "environmentalCriticalityCond"},
                        {"socialCriticalityCond", "socialCriticalityCond"},
                        {"economicCriticalityCond", "economicCriticalityCond"},
                        {"publicHSCriticalityCond", "publicHSCriticalityCond"},
                        {"costOfRepairCond", "costOfRepairCond"},
                        {"assetLocationCond", "assetLocationCond"},
                        {"hazardRatingCond", "hazardRatingCond"},
                        {"typeOfCustomer", "typeOfCustomer"},
                        {"difficultyOfRepair", "difficultyOfRepair"},
                        {"probabilityFailure", "probabilityFailure"},
                        {"likelihoodFailure", "likelihoodFailure"},
                        {"criticality", "criticality"},
                        {"environmentalCriticality", "environmentalCriticality"},
                        {"socialCriticality", "socialCriticality"},
                        {"economicCriticality", "economicCriticality"},
                        {"publicHSCriticality", "publicHSCriticality"},
                    };

                // Example: getNewCollectionName("overallRiskIndex", "overallRiskIndex") returns
                // "ori", while ("rater", "rater") finds no key and returns "rater".
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => (mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName);

                // Both drop loops run before any combo-box command is appended.
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IrrigationChannel", column)));
                columnsToBeRemoved.ForEach(
                    column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IrrigationChannel_archived", column)));

                // Keys.Union(extras) yields 28 distinct names, and "MDCB" is appended to each one
                // on both sides of the update. For example, criticalityCondMDCB maps to
                // criticalityCondMDCB, and overallRiskIndexMDCB maps to oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(extraComboBoxesToBeRemoved).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(
                    mdComboBox + "MDCB", "IrrigationChannel", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // Only dictionary keys are removed here, and this happens after all updates. The
                // three extra boxes remain bound to IrrigationChannel.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(
                    mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "IrrigationChannel")));
            }
            catch (Exception exp)
            {
                // If anything in the try throws, the error is logged. The constructor then returns
                // normally with a partially filled command list.
                Logger.Error(exp);
            }
        }
    }
}
