/*
 * Queues PatchHelperOneShot.MigrateColumnToDouble commands for PropertyAgreements.rentPA on
 * SqlQueryCommand from the constructor, with a constant Guid ID.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns129PropertyAgreementsRentPAConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{2267FD0E-0EE0-4ABF-AB9D-4A1FA9757672}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 129 - Property agreements: update REnt PA data type";				
			}
		}

		public NormaliseColumns129PropertyAgreementsRentPAConvertToDouble ()
		{
			IgnoreError = false;
			// Same arguments as the BuildingAgreements and LandAgreements rentPA calls apart from
			// the table.
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "PropertyAgreements", "rentPA", true);
		}
	}
}
