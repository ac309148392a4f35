/*
 * Queues five InsertMissingComboItems passes on Bridges, one per subStr column, each paired with
 * its own MDCB combo and the same "*" argument, in the order listed.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns139BridgesSubStrCombo : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{CB31CA1B-941B-4DC0-962F-1BF64773423A}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 139 - Bridges: Fill in missing combo items for subStr";				
			}
		}

		public NormaliseColumns139BridgesSubStrCombo ()
		{
			IgnoreError = false;
			// The calls do not depend on one another; a further subStr column needs its own line
			// naming both the column and its combo.
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "Bridges", "subStrMDCB", "*", "subStr");
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "Bridges", "subStrFAClassMDCB", "*", "subStrFAClass");
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "Bridges", "subStrFASubclassMDCB", "*", "subStrFASubclass");
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "Bridges", "subStrMaterialMDCB", "*", "subStrMaterial");
			PatchHelper.InsertMissingComboItems (SqlQueryCommand, "Bridges", "subStrSPIMDCB", "*", "subStrSPI");
		}
	}
}
