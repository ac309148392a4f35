/*
 * Copies fire extinguisher data from the extin-prefixed columns of BuildingEssentialServices into
 * BuildingEssentialServices2 rows with essentialServiceType 'Fire Extinguisher'. Two commands go
 * onto SqlQueryCommand in order: the INSERT…SELECT, then the combo fill over essentialServiceType.
 * Unlike the hose, lighting and blanket migrations, this one also fills the pressure test date
 * columns.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns135BuildEssentialServiceMigrateFireExtinguisher : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{EF70629B-D054-4D6C-86B4-9F1A1F66721B}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 133 - Migrate Fire Extinguisher to new Buildings Essential Services";				
			}
		}

		public NormaliseColumns135BuildEssentialServiceMigrateFireExtinguisher ()
		{
			IgnoreError = false;

			// weight comes from extinWeight, the only source of weight among the five migrations;
			// pressureTestDate takes extinTestDate and pressureNextTestDate takes
			// extinNextTestDate, while pressureTestResult, diameter and circuitNum stay NULL. Rows
			// qualify when extinAssetID, extinInstallDate or extinType is non-empty, with NULL
			// treated as '' by ISNULL, so a row holding only extinInstallDate is still copied.
			// parentName, parentID and _Timestamp pass through unchanged. No existence check is
			// made against the target, so each run inserts again.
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
                                   , extinAssetID AS [equipmentAssetID]
                                   , 'Fire Extinguisher' AS [essentialServiceType]
                                   , extinType AS [type]
                                   , extinBrand AS [brand]
                                   , extinSize AS [size]
                                   , NULL AS [diameter]
                                   , extinWeight AS [weight]
                                   , NULL AS [circuitNum]
                                   , fireExtinguisherLocation AS [location]
                                   , essentialServiceComment AS [essentialServiceComment]
                                   , extinInstallDate AS [installDate]
                                   , extinServiceDate AS [serviceDate]
                                   , extinLastTestType AS [lastTestType]
                                   , extinTestResult AS [testResult]
                                   , extinNextDate AS [nextDate]
                                   , extinThisTestType AS [thisTestType]
                                   , extinTestDate AS [pressureTestDate]
                                   , NULL AS [pressureTestResult]
                                   , extinNextTestDate AS [pressureNextTestDate]
		                           FROM BuildingEssentialServices
		                            WHERE ISNULL(extinAssetID,'') != '' 
                                            OR ISNULL(extinInstallDate,'') != ''
                                            OR ISNULL(extinType,'') != ''");

			// Follows the INSERT so, in queue order, the 'Fire Extinguisher' values are present
			// when the combo items are filled.
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "BuildingEssentialServices2", "essentialServiceTypeMDCB", "*", "essentialServiceType");
		}
	}
}
