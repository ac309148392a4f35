/*
 * Queues SQL that moves WaterTreatFacility risk-assessment values into dbo.Risks and clears out
 * the old columns and combo boxes. In order, the constructor adds RiskPatchHelper's copy batch,
 * drop commands for the table and its _archived copy, and MDCB commands that rename entries and
 * then remove the obsolete ones. Exceptions while filling SqlQueryCommand are logged and not
 * rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.MoveAssetRiskToRiskMdTablePatches
{
	internal class RiskAssessmentMigration105_WaterTreatFacility : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("7aee52fb-8f59-44bf-b7d4-3783665976b0"); } }
		public override string Description { get { return "Migrate WaterTreatFacility Risk Assessment values to Risk MD List Table"; } }

		public RiskAssessmentMigration105_WaterTreatFacility()
			: base()
		{
			IgnoreError = false;

			try
			{
				// move asset risk values to Risk MD List
				{
					// Added before any drop so that, executed in list order, the copy still sees
					// the risk columns; after the drops it would find none.
					RiskPatchHelper.CopyValueToRiskTable(SqlQueryCommand, "WaterTreatFacility");
				}

				// Remove Asset Risk Columns
				#region Remove Asset Risk Columns
				{
					// All 18 appear among the columns the copy batch reads; raterComments,
					// actionProposedYear and the other action columns are copied but left on the
					// table.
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

					columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatFacility", column)); });
					// The same 18 drops repeated for WaterTreatFacility_archived, giving 36
					// commands in all.
					columnsToBeRemoved.ForEach(column => { SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatFacility_archived", column)); });
				}
				#endregion

				#region Rename MDCB that would not be used anymore
				{
					List<string> actionMDCB = new List<string>() {
						"rater"
						, "recommendedAction"
						, "actionPriority"
					};
					// Keys are the 25 combo names without the MDCB suffix; overallRiskIndex is the
					// only one whose value differs, ori. Repeating a key would throw here, after
					// the copy and drop commands were queued, and be caught below.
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

					// Gives the mapped name if present, else the default; each call passes the
					// name as its own default, so overallRiskIndex becomes oriMDCB and
					// recommendedAction stays recommendedActionMDCB. The rename covers 28 names
					// and the removal only the 25 keys, so the three action combos survive.
					Func<string, string, string> getNewCollectionName = (oldCollectionName, defaultCollectionName) => mdComboBoxesToBeRemoved.ContainsKey(oldCollectionName) ? mdComboBoxesToBeRemoved[oldCollectionName] : defaultCollectionName;


					// Rename (for the first time)
					mdComboBoxesToBeRemoved.Keys.Union(actionMDCB).ToList()
						.ForEach(mdComboBox => { SqlQueryCommand.Add(PatchHelper.Update_MDCB_Combo_boxItemFrom(mdComboBox + "MDCB", "WaterTreatFacility", getNewCollectionName(mdComboBox, mdComboBox) + "MDCB", "RisksForm")); });

					// Now delete it!
					mdComboBoxesToBeRemoved.Keys.ToList()
						.ForEach(mdComboBox => { SqlQueryCommand.Add(PatchHelper.Remove_MDCB_Combo_boxItemBy(mdComboBox + "MDCB", "WaterTreatFacility")); });
				}
				#endregion

			}
			catch (Exception e)
			{
				// Logged only; construction ends normally and whatever was queued before the
				// exception stays in SqlQueryCommand.
				Logger.Error(e);
			}
		}
		#endregion
	}
}
