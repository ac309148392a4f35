/*
 * Fills eight raw condition columns from their Raw-suffixed partners, first on
 * BuildingsMarketValue and then on BuildingsMarketValue_archived. Each UpdateColumnValue_Command
 * call returns one command, which the constructor adds to the inherited SqlQueryCommand
 * collection, so sixteen commands are queued in the order written.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
	class NormaliseColumns141BuildingsMarketValueConditions : SqlPatch
	{
		public override Guid ID
		{
			get 
			{
				return new Guid ("{29C8E3E1-A923-4AA7-A0B2-825D9B453692}");				
			}
		}

		public override string Description
		{
			get 
			{
				return "Normalise Columns 141 - Buildings Market Value: Conditions";				
			}
		}

		public NormaliseColumns141BuildingsMarketValueConditions ()
		{
			IgnoreError = false;
			// The second argument is the value read and the third the column written, as the area
			// formula in the bridges patch shows; here electricalRaw feeds rawElectricalCondition.
			// The two booleans are true, false in all sixteen calls, matching the archived-area
			// call rather than the live one.
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue", "electricalRaw", "rawElectricalCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue", "envelopeRaw", "rawEnvelopeCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue", "roofRaw", "rawRoofCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue", "fitoutRaw", "rawFitoutCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue", "mechanicalRaw", "rawMechanicalCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue", "floorRaw", "rawFloorCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue", "fireRaw", "rawFireCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue", "transportRaw", "rawTransportCondition", true, false));

			// The same eight pairs are repeated for the archived table so both tables end up with
			// the same columns filled; adding a condition column means adding a line to each
			// block.
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue_archived", "electricalRaw", "rawElectricalCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue_archived", "envelopeRaw", "rawEnvelopeCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue_archived", "roofRaw", "rawRoofCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue_archived", "fitoutRaw", "rawFitoutCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue_archived", "mechanicalRaw", "rawMechanicalCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue_archived", "floorRaw", "rawFloorCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue_archived", "fireRaw", "rawFireCondition", true, false));
			SqlQueryCommand.Add (PatchHelper.UpdateColumnValue_Command ("BuildingsMarketValue_archived", "transportRaw", "rawTransportCondition", true, false));
			
		}
	}
}
