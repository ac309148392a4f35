/*
 * Migrates fire hydrant data from the hydrant-prefixed columns of BuildingEssentialServices into
 * BuildingEssentialServices2 rows labelled 'Fire Hydrant'. The constructor queues the
 * INSERT…SELECT and then the essentialServiceType combo fill on SqlQueryCommand. Together with the
 * extinguisher migration it is one of two that populate the pressure date columns.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns136BuildEssentialServiceMigrateFireHydrant : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{A2F65786-1CC7-4890-BA85-9CC0019A1386}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 136 - Migrate Fire Hydrant to new Buildings Essential Services";				
			}
		}

		public NormaliseColumns136BuildEssentialServiceMigrateFireHydrant ()
		{
			IgnoreError = false;

			// diameter comes from hydrantDiameter; pressureTestDate takes hydrantLastTestDate and
			// pressureNextTestDate takes hydrantTestDate, a different pairing from the
			// extinguisher migration, where extinTestDate feeds pressureTestDate. weight,
			// circuitNum and pressureTestResult are NULL. A source row is copied when any of
			// hydrantAssetID, hydrantInstallDate or hydrantType is non-empty after ISNULL maps
			// NULL to '', and parentName, parentID and _Timestamp are carried over unchanged.
			// Nothing prevents a second run from inserting the same rows again.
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
                                   , hydrantAssetID AS [equipmentAssetID]
                                   , 'Fire Hydrant' AS [essentialServiceType]
                                   , hydrantType AS [type]
                                   , hydrantBrand AS [brand]
                                   , hydrantSize AS [size]
                                   , hydrantDiameter AS [diameter]
                                   , NULL AS [weight]
                                   , NULL AS [circuitNum]
                                   , hydrantLocation AS [location]
                                   , essentialServiceComment AS [essentialServiceComment]
                                   , hydrantInstallDate AS [installDate]
                                   , hydrantServiceDate AS [serviceDate]
                                   , hydrantLastTestType AS [lastTestType]
                                   , hydrantTestResult AS [testResult]
                                   , hydrantNextDate AS [nextDate]
                                   , hydrantThisTestType AS [thisTestType]
                                   , hydrantLastTestDate AS [pressureTestDate]
                                   , NULL AS [pressureTestResult]
                                   , hydrantTestDate AS [pressureNextTestDate]
		                           FROM BuildingEssentialServices
		                            WHERE ISNULL(hydrantAssetID,'') != '' 
                                            OR ISNULL(hydrantInstallDate,'') != ''
                                            OR ISNULL(hydrantType,'') != ''");

			// Queued after the INSERT, so in queue order the combo pass covers the new 'Fire
			// Hydrant' values.
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "BuildingEssentialServices2", "essentialServiceTypeMDCB", "*", "essentialServiceType");
		}
	}
}
