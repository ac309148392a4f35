/*
 * Copies parkOwnership into ownership for Parks and Playgrounds, and owner into ownership for
 * OpenSpaceFurniture and StreetFurniture, live and archived, using plain UPDATE statements queued
 * in SqlQueryCommand. After each pair of copies, that form's ComboBoxItems collection is renamed
 * to ownershipMDCB.
 */
using System;

namespace MyData.Admin.AutoPatches.NormalisePatches
{

	internal class NormaliseColumns028_owner_ownership : MyData.Components.Patch.SqlPatch
	{
		public override Guid ID => new Guid("{044904A7-80C0-42CB-BF73-D73778E4A1CD}");
		public override string Description => "Normalise Columns 28 - owner/ownership/parkOwnership";

		public NormaliseColumns028_owner_ownership()
		{
			IgnoreError = true;

			// Parks  parkOwnership -> ownership
			SqlQueryCommand.Add("UPDATE [Parks] SET [ownership] = [parkOwnership]");
			SqlQueryCommand.Add("UPDATE [Parks_archived] SET [ownership] = [parkOwnership]");
			// REPLACE on the exact value 'parkOwnershipMDCB' yields 'ownershipMDCB', and the
			// parentFormName filter leaves other forms' lists untouched.
			SqlQueryCommand.Add(@"UPDATE [ComboBoxItems]
									SET collectionName = REPLACE(collectionName,'parkOwnership','ownership')
									WHERE collectionName = 'parkOwnershipMDCB' and parentFormName = 'Parks'");
			SqlQueryCommand.Add("UPDATE [Playgrounds] SET [ownership] = [parkOwnership]");
			SqlQueryCommand.Add("UPDATE [Playgrounds_archived] SET [ownership] = [parkOwnership]");
			SqlQueryCommand.Add(@"UPDATE [ComboBoxItems]
									SET collectionName = REPLACE(collectionName,'parkOwnership','ownership')
									WHERE collectionName = 'parkOwnershipMDCB' and parentFormName = 'Playgrounds'");

			// owner -> ownership : OSF, SF
			SqlQueryCommand.Add("UPDATE [OpenSpaceFurniture] SET [ownership] = [owner]");
			SqlQueryCommand.Add("UPDATE [OpenSpaceFurniture_archived] SET [ownership] = [owner]");
			// 'ownerMDCB' becomes 'ownershipMDCB' the same way, since REPLACE swaps the single
			// 'owner' it contains.
			SqlQueryCommand.Add(@"UPDATE [ComboBoxItems]
									SET collectionName = REPLACE(collectionName,'owner','ownership')
									WHERE collectionName = 'ownerMDCB' and parentFormName = 'OpenSpaceFurniture'");
			SqlQueryCommand.Add("UPDATE [StreetFurniture] SET [ownership] = [owner]");
			SqlQueryCommand.Add("UPDATE [StreetFurniture_archived] SET [ownership] = [owner]");
			SqlQueryCommand.Add(@"UPDATE [ComboBoxItems]
									SET collectionName = REPLACE(collectionName,'owner','ownership')
									WHERE collectionName = 'ownerMDCB' and parentFormName = 'StreetFurniture'");
		}
	}
}
