using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	/// <summary>
	/// Moves Drains condition scores into the SPI fields on the live table only.
	/// </summary>
	class NormaliseColumns024_DrainsSPI : SqlPatch
	{
		public override Guid ID => new Guid("{890A7BAA-3EC9-4760-AF57-2347D38ED8F7}");

		public override string Description => "Normalize Columns 24 - Migrate Drains condition scores into new SPI fields.";

		internal NormaliseColumns024_DrainsSPI()
		{
			IgnoreError = false;

			// Scales outlet into outletSPI. Step 25 copies the archived outlet values without this
			// scaling.
			PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Drains", "outletRaw", "outlet", "outletSPI", true);
			// Not changing pipe spi on drains as there is no relation between the scale and the pipe SPI. 
			SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "totalCondition", "pipeSPI", true, false));
		}
	}
}
