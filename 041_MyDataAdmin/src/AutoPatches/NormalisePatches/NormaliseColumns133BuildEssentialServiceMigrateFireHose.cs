/*
 * Copies hose data from the flat BuildingEssentialServices table into BuildingEssentialServices2
 * as rows whose essentialServiceType is 'Fire Hose'. The constructor queues two commands on the
 * inherited SqlQueryCommand collection, the INSERT…SELECT first and then a combo-item fill for
 * essentialServiceType. The emergency lighting, extinguisher, hydrant and blanket patches read the
 * same source into the same target, so one source row can yield up to five target rows.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns133BuildEssentialServiceMigrateFireHose : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{45AF9561-AAA3-4FDB-AF73-2E60F3572FF0}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 133 - Migrate Fire Hose to new Buildings Essential Services";				
			}
		}

		public NormaliseColumns133BuildEssentialServiceMigrateFireHose ()
		{
			IgnoreError = false;

			// One target row per source row where any of hoseAssetID, hoseInstallDate or hoseType
			// is non-empty; ISNULL maps NULL to '' first, so hoseType 'A' with the other two NULL
			// is copied, while all three NULL or '' is skipped. parentName, parentID and
			// _Timestamp are copied unchanged, keeping the row on its parent; weight, circuitNum
			// and the three pressure columns get NULL. Nothing checks the target for existing
			// rows, so every execution inserts afresh.
			SqlQueryCommand.Add(@"INSERT INTO [dbo].[BuildingEssentialServices2]
                                   ([parentName]
                                   ,[parentID]
                                   ,[_Timestamp]
                                   ,[equipmentAssetID]
                                   ,[essentialServiceType]
                                   ,[type]
                                   ,[brand]
                                   ,[size]
                                   ,[diameter]
                                   ,[weight]
                                   ,[circuitNum]
                                   ,[location]
                                   ,[essentialServiceComment]
                                   ,[installDate]
                                   ,[serviceDate]
                                   ,[lastTestType]
                                   ,[testResult]
                                   ,[nextDate]
                                   ,[thisTestType]
                                   ,[pressureTestDate]
                                   ,[pressureTestResult]
                                   ,[pressureNextTestDate])
                            SELECT [parentName]
                                   ,[parentID]
                                   ,[_Timestamp]
                                   , hoseAssetID AS [equipmentAssetID]
                                   , 'Fire Hose' AS [essentialServiceType]
                                   , hoseType AS [type]
                                   , hoseBrand AS [brand]
                                   , hoseSize AS [size]
                                   , hoseDiameter AS [diameter]
                                   , NULL AS [weight]
                                   , NULL AS [circuitNum]
                                   , fireHoseLocation AS [location]
                                   , essentialServiceComment AS [essentialServiceComment]
                                   , hoseInstallDate AS [installDate]
                                   , hoseServiceDate AS [serviceDate]
                                   , hoseLastTestType AS [lastTestType]
                                   , hoseTestResult AS [testResult]
                                   , hoseNextDate AS [nextDate]
                                   , hoseThisTestType AS [thisTestType]
                                  , NULL AS [pressureTestDate]
                                   , NULL AS [pressureTestResult]
                                   , NULL AS [pressureNextTestDate]
		                           FROM BuildingEssentialServices
		                            WHERE ISNULL(hoseAssetID,'') != '' 
                                            OR ISNULL(hoseInstallDate,'') != ''
                                            OR ISNULL(hoseType,'') != ''");

			// Queued after the INSERT so, run in queue order, it sees the 'Fire Hose' values just
			// added to BuildingEssentialServices2.
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "BuildingEssentialServices2", "essentialServiceTypeMDCB", "*", "essentialServiceType");
		}
	}
}
