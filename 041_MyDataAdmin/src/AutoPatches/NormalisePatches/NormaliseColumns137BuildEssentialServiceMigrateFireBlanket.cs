/*
 * Copies fire blanket data from the blanket-prefixed columns of BuildingEssentialServices into
 * BuildingEssentialServices2 rows with essentialServiceType 'Fire Blanket'. The INSERT…SELECT and
 * a following essentialServiceType combo fill are queued, in that order, on the inherited
 * SqlQueryCommand collection. It is the plainest of the five essential-service migrations, mapping
 * only the shared identity, date and test columns.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns137BuildEssentialServiceMigrateFireBlanket : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{5EA5B6D1-3837-451A-8126-730B3743D64E}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 137 - Migrate Fire Blanket to new Buildings Essential Services";				
			}
		}

		public NormaliseColumns137BuildEssentialServiceMigrateFireBlanket ()
		{
			IgnoreError = false;

			// diameter, weight, circuitNum and all three pressure columns are NULL because no
			// blanket column feeds them. A row is copied when blanketAssetID, blanketInstallDate
			// or blanketType is non-empty, NULL counting as '' through ISNULL; for example
			// blanketType 'B' with no asset ID or install date still produces a row. parentName,
			// parentID, _Timestamp and essentialServiceComment are copied unchanged, so the
			// comment repeats in every target row made from that source row. The statement does
			// not skip rows inserted by an earlier run.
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
                                   , blanketAssetID AS [equipmentAssetID]
                                   , 'Fire Blanket' AS [essentialServiceType]
                                   , blanketType AS [type]
                                   , blanketBrand AS [brand]
                                   , blanketSize AS [size]
                                   , NULL AS [diameter]
                                   , NULL AS [weight]
                                   , NULL AS [circuitNum]
                                   , blanketLocation AS [location]
                                   , essentialServiceComment AS [essentialServiceComment]
                                   , blanketInstallDate AS [installDate]
                                   , blanketServiceDate AS [serviceDate]
                                   , blanketLastTestType AS [lastTestType]
                                   , blanketTestResult AS [testResult]
                                   , blanketNextDate AS [nextDate]
                                   , blanketThisTestType AS [thisTestType]
                                   , NULL AS [pressureTestDate]
                                   , NULL AS [pressureTestResult]
                                   , NULL AS [pressureNextTestDate]
		                           FROM BuildingEssentialServices
		                           WHERE ISNULL(blanketAssetID,'') != '' 
                                            OR ISNULL(blanketInstallDate,'') != ''
                                            OR ISNULL(blanketType,'') != ''");

			// After the INSERT in queue order, so 'Fire Blanket' appears among the values the
			// combo pass sees.
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "BuildingEssentialServices2", "essentialServiceTypeMDCB", "*", "essentialServiceType");
		}
	}
}
