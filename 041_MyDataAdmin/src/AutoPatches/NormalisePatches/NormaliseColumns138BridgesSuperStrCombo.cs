/*
 * Hands SqlQueryCommand to PatchHelper.InsertMissingComboItems once for each of five Bridges
 * superStr columns, each paired with its own combo box.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	internal class NormaliseColumns138BridgesSuperStrCombo : SqlPatch
	{
		#region Overrides of SqlPatch
		public override Guid ID { get { return new Guid("{1E76B5C7-89ED-47AE-82E7-4F021B39471D}"); } }
		public override string Description { get { return "Normalise Columns 138 - Bridges: Fill in missing combo items for superStr"; } }

		public NormaliseColumns138BridgesSuperStrCombo()
			: base()
		{
			IgnoreError = false;

			// All five calls share one pattern: the combo name is the column name plus MDCB, as
			// with superStrSPI and superStrSPIMDCB, and the "*" argument never changes.
			PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Bridges", "superStrMDCB", "*", "superStr");
			PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Bridges", "superStrFAClassMDCB", "*", "superStrFAClass");
			PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Bridges", "superStrFASubclassMDCB", "*", "superStrFASubclass");
			PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Bridges", "superStrMaterialMDCB", "*", "superStrMaterial");
			PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Bridges", "superStrSPIMDCB", "*", "superStrSPI");
		}
		#endregion
	}
}
