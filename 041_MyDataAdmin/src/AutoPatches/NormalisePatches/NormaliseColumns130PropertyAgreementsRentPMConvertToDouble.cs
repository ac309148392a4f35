/*
 * Patch whose constructor hands SqlQueryCommand to PatchHelperOneShot.MigrateColumnToDouble for
 * column rentPM of PropertyAgreements.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns130PropertyAgreementsRentPMConvertToDouble : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{8192B535-61E7-469B-8EC3-079D059EFDEC}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 130 - Property agreements: update Rent PM data type";				
			}
		}

		public NormaliseColumns130PropertyAgreementsRentPMConvertToDouble ()
		{
			IgnoreError = false;
			// The commands exist as soon as the object is built; nothing else in this class adds
			// to SqlQueryCommand.
			PatchHelperOneShot.MigrateColumnToDouble (SqlQueryCommand, "PropertyAgreements", "rentPM", true);
		}
	}
}
