/*
 * Builds, in the constructor, the list of SQL commands that moves the Artworks risk assessment
 * values into a risk table and then retires the old storage. The helper's copy commands are queued
 * first. After them come drops of 18 old columns from both Artworks and Artworks_archived. Then 28
 * MDCB combo box items are re-pointed to RisksForm, and 25 of them are removed from Artworks.
 * Every step adds to the inherited SqlQueryCommand collection, so the copy is queued ahead of
 * every drop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{

    /// <summary>
    /// Inherits SqlQueryCommand, IgnoreError and Logger from SqlPatch, and fills the command
    /// collection from its constructor.
    /// </summary>
    class RiskAssessmentMigration001_Artworks : SqlPatch
    {
        /// <summary>
        /// Parses the same constant literal on every get, so every instance reports one identifier,
        /// distinct from the other risk migration patches.
        /// </summary>
        public override System.Guid ID
        {
            get { return new Guid("10c4e9c3-48b8-406b-9928-9f92c2c9266f"); }
        }

        public override string Description
        {
            get { return "Migrate Artworks Risk Assessment values to Risk MD List Table"; }
        }

        /// <summary>
        /// All of the patch's work happens here, and IgnoreError is set to false before any command
        /// is queued.
        /// </summary>
        public RiskAssessmentMigration001_Artworks()
        {
            IgnoreError = false;

            try
            {
                // Receives the shared command collection, so its copy commands sit ahead of the
                // column drops added below.
                RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "Artworks");

                // Each of these 18 names is dropped from both the live and the archived table,
                // which gives 36 drop commands.
                List<string> listNames1 = new List<string>
                {
                    "overallRiskIndexRaw",
                    "typeOfCustomer",
                    "noOfCustomer",
                    "assetLocation",
                    "outageTime",
                    "noOfFailure",
                    "probabilityFailure",
                    "likelihoodFailure",
                    "publicHSCriticality",
                    "environmentalCriticality",
                    "socialCriticality",
                    "economicCriticality",
                    "criticality",
                    "failurePotential",
                    "targetRating",
                    "sizeOfPart",
                    "difficultyOfRepair",
                    "costOfRepair",
                };

                // These three are re-pointed to RisksForm but are not dictionary keys, so they are
                // never removed from Artworks.
                List<string> listNames2 = new List<string>
                {
                  "rater",
                  "recommendedAction",
                  "actionPriority",
                };

                // Keys are combo box names to re-point and then remove. Each value is the target
                // name, and it equals the key except for overallRiskIndex, which maps to ori. A
                // duplicate key would make this initializer throw, and the catch below would then
                // leave only the copy commands queued.
                Dictionary<string, string> mdComboBoxesToBeRemoved = new Dictionary<string, string>
                {
                  { "overallRiskIndex", "ori" },
                  { "typeOfCustomerCond", "typeOfCustomerCond" },
                  { "noOfCustomerCond", "noOfCustomerCond" },
                  { "outageTimeCond", "outageTimeCond" },
                  { "noOfFailureCond", "noOfFailureCond" },
                  { "difficultyOfRepairCond", "difficultyOfRepairCond" },
                  { "probabilityFailureCond", "probabilityFailureCond" },
                  { "likelihoodFailureCond", "likelihoodFailureCond" },
                  { "criticalityCond", "criticalityCond" },
                  { "environmentalCriticalityCond", "environmentalCriticalityCond" },
                  { "socialCriticalityCond", "socialCriticalityCond" },
                  { "economicCriticalityCond", "economicCriticalityCond" },
                  { "publicHSCriticalityCond", "publicHSCriticalityCond" },
                  { "costOfRepairCond", "costOfRepairCond" },
                  { "assetLocationCond", "assetLocationCond" },
                  { "hazardRatingCond", "hazardRatingCond" },
                  { "typeOfCustomer", "typeOfCustomer" },
                  { "difficultyOfRepair", "difficultyOfRepair" },
                  { "probabilityFailure", "probabilityFailure" },
                  { "likelihoodFailure", "likelihoodFailure" },
                  { "criticality", "criticality" },
                  { "environmentalCriticality", "environmentalCriticality" },
                  { "socialCriticality", "socialCriticality" },
                  { "economicCriticality", "economicCriticality" },
                  { "publicHSCriticality", "publicHSCriticality" },
                };

                // Returns the mapped name, or the default when the key is absent. The unnumbered
                // update step passes the name as both arguments, so overallRiskIndex becomes
                // oriMDCB and rater stays raterMDCB. That step unions the 25 keys with listNames2,
                // which do not overlap, and queues 28 moves to RisksForm.
                Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) =>
                {
                    return mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;
                };

                // Builds one drop command per name for the live table.
                listNames1.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Artworks", column)));
                // Applies the same 18 drops to the archive table.
                listNames1.ForEach(column => SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Artworks_archived", column)));

                (mdComboBoxesToBeRemoved.Keys.ToList().Union(listNames2)).ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "Artworks", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")));
                // Queued after the update pass for the same names. Only the 25 dictionary keys are
                // removed.
                mdComboBoxesToBeRemoved.Keys.ToList().ForEach(mdComboBox => SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "Artworks")));
            }
            catch (Exception ex)
            {
                // An exception while building is logged and swallowed, so the constructor still
                // completes. Any commands added before the failure stay in SqlQueryCommand.
                SqlPatch.Logger.Error(ex);
            }
        }
    }
}
