/*
 * Moves emergency lighting data, held in the sign-prefixed columns of BuildingEssentialServices,
 * into BuildingEssentialServices2 rows tagged 'Emergency Lighting'. The constructor queues the
 * INSERT…SELECT and then the essentialServiceType combo fill on SqlQueryCommand, in that order. It
 * follows the same pattern as the hose, extinguisher, hydrant and blanket patches, differing only
 * in which source columns feed the shared target columns.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns134BuildEssentialServiceMigrateEmergencyLighting : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{4D20796A-8D75-4F96-9879-802B0F910A8F}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 134 - Migrate Emergency Lighting to new Buildings Essential Services";				
			}
		}

		public NormaliseColumns134BuildEssentialServiceMigrateEmergencyLighting ()
		{
			IgnoreError = false;

			// Only this migration fills circuitNum, from signCircuitNum, and location comes from
			// exitSignLocation; diameter, weight and the pressure columns are NULL. A row is
			// copied when signAssetID, signInstallDate or signType is non-empty after ISNULL turns
			// NULL into '', so signAssetID 'E1' alone is enough. essentialServiceComment is copied
			// as well, so a source row that also has hose data carries the same comment into both
			// target rows. The INSERT does not test for rows already present, so repeated
			// execution adds duplicates.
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
                                   , signAssetID AS [equipmentAssetID]
                                   , 'Emergency Lighting' AS [essentialServiceType]
                                   , signType AS [type]
                                   , signBrand AS [brand]
                                   , signSize AS [size]
                                   , NULL AS [diameter]
                                   , NULL AS [weight]
                                   , signCircuitNum AS [circuitNum]
                                   , exitSignLocation AS [location]
                                   , essentialServiceComment AS [essentialServiceComment]
                                   , signInstallDate AS [installDate]
                                   , signServiceDate AS [serviceDate]
                                   , signLastTestType AS [lastTestType]
                                   , signTestResult AS [testResult]
                                   , signNextDate AS [nextDate]
                                   , signThisTestType AS [thisTestType]
                                  , NULL AS [pressureTestDate]
                                   , NULL AS [pressureTestResult]
                                   , NULL AS [pressureNextTestDate]
		                           FROM BuildingEssentialServices
		                            WHERE ISNULL(signAssetID,'') != '' 
                                            OR ISNULL(signInstallDate,'') != ''
                                            OR ISNULL(signType,'') != ''");
			
			// Runs after the INSERT in queue order, so 'Emergency Lighting' is among the values
			// the combo pass finds.
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "BuildingEssentialServices2", "essentialServiceTypeMDCB", "*", "essentialServiceType");
		}
	}
}
