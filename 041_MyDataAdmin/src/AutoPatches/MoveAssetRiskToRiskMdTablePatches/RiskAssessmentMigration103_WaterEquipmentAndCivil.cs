/*
 * Queues SQL that copies WaterEquipmentAndCivil risk-assessment values into dbo.Risks and then
 * retires their old storage. The constructor appends three groups of commands in order:
 * RiskPatchHelper's copy batch, drop-column commands for the live and _archived tables, and
 * combo-box commands that first rename and then remove the obsolete MDCB entries. An exception
 * while building the list is logged, not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
	internal class RiskAssessmentMigration103_WaterEquipmentAndCivil : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("2161904a-764a-4066-8ee6-19efa9d1dd5b"); } }
		public override string Description { get { return "Migrate WaterEquipmentAndCivil Risk Assessment values to Risk MD List Table"; } }

		public RiskAssessmentMigration103_WaterEquipmentAndCivil()
			: base()
		{
			IgnoreError = false;

			try
			{
				// move asset risk values to Risk MD List
				{
					// Queued ahead of the drops so that, run in list order, the batch still finds
					// the risk columns in INFORMATION_SCHEMA; placed after them it would match
					// none.
					RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "WaterEquipmentAndCivil");
				}

				// Remove Asset Risk Columns
				#region Remove Asset Risk Columns
				{
					// All 18 are among the columns the copy reads; rater, rateDate, raterComments
					// and the other action columns are copied but stay on the table.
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

					columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterEquipmentAndCivil", column)); });
					// One drop per column on the live table and one on its _archived twin, giving
					// 36 commands.
					columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterEquipmentAndCivil_archived", column)); });
				}
				#endregion

				#region Rename MDCB that would not be used anymore
				{
					List<string> actionMDCB = new List<string>() {
						"rater"
						, "recommendedAction"
						, "actionPriority"
					};
					// Keys are 25 combo names without the MDCB suffix; only overallRiskIndex maps
					// to a different name, ori. A repeated key would throw here and be caught
					// below, after the copy and drop commands were already queued.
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

					// Returns the mapped name or the default, and the calls pass the name as its
					// own default: overallRiskIndex gives oriMDCB, while rater gives raterMDCB.
					// The rename covers 28 names but the removal only the 25 keys, so the three
					// action names are renamed and kept.
					Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;

					// Rename (for the first time)
					mdComboBoxesToBeRemoved.Keys.Union(actionMDCB).ToList()
						.ForEach(mdComboBox => { SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "WaterEquipmentAndCivil", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")); });

					// Now delete it!
					mdComboBoxesToBeRemoved.Keys.ToList()
						.ForEach(mdComboBox => { SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "WaterEquipmentAndCivil")); });
				}
				#endregion

			}
			catch (Exception e)
			{
				// Logged only: the constructor returns, and commands added before the exception
				// stay queued.
				Logger.Error(e);
			}
		}
		#endregion
	}
}
