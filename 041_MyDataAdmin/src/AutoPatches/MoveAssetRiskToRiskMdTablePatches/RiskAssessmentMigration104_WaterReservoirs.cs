/*
 * Queues SQL that copies WaterReservoirs risk-assessment values into dbo.Risks and then retires
 * their old storage. The constructor appends three groups of commands in order: RiskPatchHelper's
 * copy batch, drop-column commands for the live and _archived tables, and combo-box commands that
 * rename and then remove the obsolete MDCB entries. Any exception during building is logged rather
 * than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
	internal class RiskAssessmentMigration104_WaterReservoirs : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("212244a7-700a-43b3-bdb9-57794c28631b"); } }
		public override string Description { get { return "Migrate WaterReservoirs Risk Assessment values to Risk MD List Table"; } }

		public RiskAssessmentMigration104_WaterReservoirs()
			: base()
		{
			IgnoreError = false;

			try
			{
				// move asset risk values to Risk MD List
				{
					// Must stay ahead of the drops: run in list order, the batch can only see and
					// copy risk columns that still exist in INFORMATION_SCHEMA.
					RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "WaterReservoirs");
				}

				// Remove Asset Risk Columns
				#region Remove Asset Risk Columns
				{
					// These 18 are a subset of the 25 columns the copy reads; the seven rater and
					// action columns such as rateDate and estimatedCost are copied but not
					// dropped.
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

					columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterReservoirs", column)); });
					// Each column is dropped from WaterReservoirs and again from
					// WaterReservoirs_archived, giving 36 commands.
					columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterReservoirs_archived", column)); });
				}
				#endregion

				#region Rename MDCB that would not be used anymore
				{
					List<string> actionMDCB = new List<string>() {
						"rater"
						, "recommendedAction"
						, "actionPriority"
					};
					// 25 combo names without their MDCB suffix, each mapped to its new name; only
					// overallRiskIndex changes, to ori. A duplicate key would throw during
					// initialisation, landing in the catch with the copy and drop commands already
					// added.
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

					// Lookup with fallback, called with the name as its own default:
					// overallRiskIndex becomes oriMDCB, and actionPriority, not a key, stays
					// actionPriorityMDCB. The union yields 28 names to rename, while removal walks
					// only the 25 keys, leaving the three action combos in place.
					Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;


					// Rename (for the first time)
					mdComboBoxesToBeRemoved.Keys.Union(actionMDCB).ToList()
						.ForEach(mdComboBox => { SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "WaterReservoirs", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")); });

					// Now delete it!
					mdComboBoxesToBeRemoved.Keys.ToList()
						.ForEach(mdComboBox => { SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "WaterReservoirs")); });
				}
				#endregion

			}
			catch (Exception e)
			{
				// Only logged, so construction completes and commands added before the failure
				// remain in SqlQueryCommand.
				Logger.Error(e);
			}
		}
		#endregion
	}
}
