/*
 * Queues SQL that copies WaterTreatmentSystems risk-assessment values into dbo.Risks and then
 * removes their former columns and combo boxes. The constructor first adds RiskPatchHelper's copy
 * batch, then drop commands for the live and _archived tables, then MDCB commands that rename and
 * afterwards remove the obsolete entries. A failure while building is logged rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
	internal class RiskAssessmentMigration106_WaterTreatmentSystems : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("fb814087-1ef5-4c75-b08d-9e11ea2daef3"); } }
		public override string Description { get { return "Migrate WaterTreatmentSystems Risk Assessment values to Risk MD List Table"; } }

		public RiskAssessmentMigration106_WaterTreatmentSystems()
			: base()
		{
			IgnoreError = false;

			try
			{
				// move asset risk values to Risk MD List
				{
					// Kept before the drops so that, run in list order, the copy finds the risk
					// columns in INFORMATION_SCHEMA; after them there would be none to copy.
					RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "WaterTreatmentSystems");
				}

				// Remove Asset Risk Columns
				#region Remove Asset Risk Columns
				{
					// Every name here is among the 25 the copy reads; rater, recommendedAction and
					// the other action columns are copied but not dropped.
					List<string> columnsToBeRemoved = new List<string> {
						"overallRiskIndexRaw"
						, "typeOfCustomer"
						, "noOfCustomer"
						, "assetLocation"
						, "outageTime"
						, "noOfFailure"
						, "probabilityFailure"
						, "likelihoodFailure"
						, "publicHSCriticality"
						, "environmentalCriticality"
						, "socialCriticality"
						, "economicCriticality"
						, "criticality"
						, "failurePotential"
						, "targetRating"
						, "sizeOfPart"
						, "difficultyOfRepair"
						, "costOfRepair"
					};

					columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatmentSystems", column)); });
					// The drop is applied to both WaterTreatmentSystems and
					// WaterTreatmentSystems_archived, giving 36 commands.
					columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatmentSystems_archived", column)); });
				}
				#endregion

				#region Rename MDCB that would not be used anymore
				{
					List<string> actionMDCB = new List<string>() {
						"rater"
						, "recommendedAction"
						, "actionPriority"
					};
					// 25 combo names without the MDCB suffix; only overallRiskIndex maps to a new
					// name, ori. A repeated key would throw during construction and be caught
					// below, after the copy and drop commands were queued.
					Dictionary<string, string> mdComboBoxesToBeRemoved = new Dictionary<string, string>() {
						{ "overallRiskIndex"	, "ori" }
						, { "typeOfCustomerCond"	, "typeOfCustomerCond" }
						, { "noOfCustomerCond"	, "noOfCustomerCond" }
						, { "outageTimeCond"	, "outageTimeCond" }
						, { "noOfFailureCond"	, "noOfFailureCond" }
						, { "difficultyOfRepairCond"	, "difficultyOfRepairCond" }
						, { "probabilityFailureCond"	, "probabilityFailureCond" }
						, { "likelihoodFailureCond"	, "likelihoodFailureCond" }
						, { "criticalityCond"	, "criticalityCond" }
						, { "environmentalCriticalityCond"	, "environmentalCriticalityCond" }
						, { "socialCriticalityCond"	, "socialCriticalityCond" }
						, { "economicCriticalityCond"	, "economicCriticalityCond" }
						, { "publicHSCriticalityCond"	, "publicHSCriticalityCond" }
						, { "costOfRepairCond"	, "costOfRepairCond" }
						, { "assetLocationCond"	, "assetLocationCond" }
						, { "hazardRatingCond", "hazardRatingCond" }

						, { "typeOfCustomer"	, "typeOfCustomer" }
						, { "difficultyOfRepair"	, "difficultyOfRepair" }
						, { "probabilityFailure"	, "probabilityFailure" }
						, { "likelihoodFailure"	, "likelihoodFailure" }
						, { "criticality"	, "criticality" }
						, { "environmentalCriticality"	, "environmentalCriticality" }
						, { "socialCriticality"	, "socialCriticality" }
						, { "economicCriticality"	, "economicCriticality" }
						, { "publicHSCriticality"	, "publicHSCriticality" }
					};

					// Falls back to the default when the name is not a key, and the calls pass the
					// name itself: overallRiskIndex becomes oriMDCB, while rater stays raterMDCB.
					// The 28 unioned names are all renamed, but only the 25 keys are removed, so
					// the three action combos remain.
					Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;


					// Rename (for the first time)
					mdComboBoxesToBeRemoved.Keys.Union(actionMDCB).ToList()
						.ForEach(mdComboBox => { SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "WaterTreatmentSystems", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")); });

					// Now delete it!
					mdComboBoxesToBeRemoved.Keys.ToList()
						.ForEach(mdComboBox => { SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "WaterTreatmentSystems")); });
				}
				#endregion

			}
			catch (Exception e)
			{
				// Only logged; the constructor returns, and commands added before the exception
				// stay queued.
				Logger.Error(e);
			}
		}
		#endregion
	}
}
