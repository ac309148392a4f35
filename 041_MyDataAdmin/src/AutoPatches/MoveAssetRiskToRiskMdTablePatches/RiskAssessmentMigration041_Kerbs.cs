/*
 * Assembles the migration of Kerbs risk-assessment values into a risk table as a list of SQL
 * commands built in the constructor. The risk helper contributes the copy commands first. Then
 * both Kerbs and Kerbs_archived lose the same 18 columns, every listed combo box is repointed with
 * RisksForm passed along, and the 25 mapped combo boxes are removed from Kerbs. Order matters
 * because each step appends to the inherited SqlQueryCommand.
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
    class RiskAssessmentMigration041_Kerbs : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("c8997897-ca62-49bf-a523-97400fc0df58"); }
        }

        public override string Description
        {
            get { return "Migrate Kerbs Risk Assessment values to Risk MD List Table"; }
        }

        public RiskAssessmentMigration041_Kerbs()
        {
            IgnoreError = false;
            try
            {
                // The copy is appended ahead of the drops. If it reads any dropped column, placing
                // it after them would leave that column unavailable.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Kerbs");

                // There are eighteen columns, and each is dropped on Kerbs and on Kerbs_archived.
                var columnsToBeRemoved = new List<string> { "overallRiskIndexRaw", "typeOfCustomer", "noOfCustomer", "assetLocation", "outageTime", "noOfFailure", "probabilityFailure", "likelihoodFailure", "publicHSCriticality", "environmentalCriticality", "socialCriticality", "economicCriticality", "criticality", "failurePotential", "targetRating", "sizeOfPart", "difficultyOfRepair", "costOfRepair" };
                // These three get an update to an unchanged name but are left out of the removal
                // loop.
                var extraComboBoxesToBeRemoved = new List<string> { "rater", "recommendedAction", "actionPriority" };
                // This dictionary is used both as a rename table and as the removal list. The one
                // real rename is overallRiskIndex to ori, and every other key maps to itself.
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

                // Falls back to the default whenever the name is not a key. For
                // "recommendedAction", that means it returns "recommendedAction".
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => (mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName);

                // The drops for the live table are queued first, and those for the archived table
                // follow.
                columnsToBeRemoved.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Kerbs", column)));
                columnsToBeRemoved.ForEach(
                    column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Kerbs_archived", column)));

                // Twenty-eight names come from the union, since the extras overlap no keys. Each
                // yields one update command, such as overallRiskIndexMDCB to oriMDCB, for Kerbs
                // and RisksForm.
                mdComboBoxesToBeRemoved.Keys.Union(extraComboBoxesToBeRemoved).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(
                    mdComboBox + "MDCB", "Kerbs", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB",
                    "RisksForm")));

                // Removals follow all updates and cover only the dictionary's 25 keys.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(
                    mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Kerbs")));
            }
            catch (Exception exp)
            {
                // The exception is logged and swallowed. The constructor completes with only the
                // commands added before the error.
                Logger.Error(exp);
            }
        }
    }
}
