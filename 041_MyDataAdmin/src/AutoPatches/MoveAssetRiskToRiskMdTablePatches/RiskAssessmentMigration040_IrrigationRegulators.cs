/*
 * Collects, during construction, the SQL needed to move IrrigationRegulators risk-assessment
 * values into a risk table and retire the old fields. Commands are appended to the inherited
 * SqlQueryCommand in four phases: the helper's value copy, drops of 18 columns on both the live
 * and _archived tables, combo-box updates pointing at RisksForm, and removal of the mapped combo
 * boxes. The dictionary of combo-box names links the last two phases.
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
    class RiskAssessmentMigration040_IrrigationRegulators : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("3ab4103b-79d7-43ee-8382-361cf5ccf058"); }
        }

        public override string Description
        {
            get { return "Migrate IrrigationRegulators Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration040_IrrigationRegulators()
        {
            IgnoreError = false;
            try
            {
                // This is the first append to SqlQueryCommand. Its commands therefore come before
                // every drop of the columns being migrated away.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "IrrigationRegulators");

                // Each name here yields two drop commands, one on IrrigationRegulators and one on
                // IrrigationRegulators_archived, for a total of 36.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                // These are updated but, not being keys in the map below, never removed.
                var extraComboBoxesToBeRemoved = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // The map's keys are the 25 combo boxes that are both updated and removed. Its
                // values give each box's new name, and only overallRiskIndex is renamed, to ori.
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

                // When the old name is a key, the mapped value is returned; otherwise the default
                // is returned. With identical arguments, that default is simply the input name.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => (mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName);

                // Both tables receive the same drops, which keeps the archived schema in step with
                // the live one.
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IrrigationRegulators", column)));
                columnsToBeRemoved.ForEach(
                    column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("IrrigationRegulators_archived", column)));

                // Over 25 keys plus 3 extras this builds 28 update commands. Each takes name+MDCB
                // to its new name+MDCB, with IrrigationRegulators and RisksForm as the other
                // arguments; for example, overallRiskIndexMDCB goes to oriMDCB.
                mdComboBoxesToBeRemoved.Keys.Union(extraComboBoxesToBeRemoved).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(
                    mdComboBox + "MDCB", "IrrigationRegulators", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // This final phase removes the 25 key bindings from IrrigationRegulators, after
                // they were updated above. Rater, recommendedAction and actionPriority are not
                // touched here.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(
                    mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "IrrigationRegulators")));
            }
            catch (Exception exp)
            {
                // Errors are logged rather than propagated, so a failed build still yields a patch
                // instance holding the partial list.
                Logger.Error(exp);
            }
        }
    }
}
