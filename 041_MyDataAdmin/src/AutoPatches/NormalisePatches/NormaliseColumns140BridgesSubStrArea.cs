/*
 * Sets superStrArea on Bridges from a length-times-width formula and on Bridges_archived from its
 * totalBridgeArea column, queuing both commands on SqlQueryCommand.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns140BridgesSubStrArea : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{D3D26B0D-38C3-4203-9A72-20D1D73D36DA}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 140 - Bridges: Migrate to new Sub structure area";				
			}
		}

		public NormaliseColumns140BridgesSubStrArea ()
		{
			IgnoreError = false;
			// ISNULL turns each missing part into 0: originalBridgeLength 20 plus lengthWide1L 2
			// is 22, originalBridgeWidth 8 plus widthWide1L 1.5 is 9.5, giving 209; a bridge with
			// no widths at all gets 0, not NULL.
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("Bridges", "(ISNULL([lengthWide1L],0) + ISNULL([lengthWide2L],0) + ISNULL([lengthWide1R],0) + ISNULL([lengthWide2R],0) + ISNULL([originalBridgeLength],0)) * (ISNULL([widthWide1L],0) + ISNULL([widthWide2L],0) + ISNULL([widthWide1R],0) + ISNULL([widthWide2R],0) + ISNULL([originalBridgeWidth],0))", "superStrArea", true, true));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("Bridges_archived", "totalBridgeArea", "superStrArea", true, false));
			
		}
	}
}
