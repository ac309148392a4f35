/*
 * Fills legacyCulvertArea on Bridges_archived from culvert length times width, then swaps the
 * cellWidth and culvertWidth values.
 */
using MyData.Components.Component;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns084BridgesCulvertArchived : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{EA5CDD4A-C250-47FF-A8AE-55AD6A709D75}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 84 - Bridges_archived: Split culvert into its own component"; }
        }

        public NormaliseColumns084BridgesCulvertArchived()
        {
            // The area is worked out before the swap because it reads culvertWidth; NULL counts as
            // 0, so 12 × NULL gives 0. In one UPDATE SQL Server reads both right-hand sides from
            // the row before the change, so cellWidth 2 and culvertWidth 5 become 5 and 2.
            IgnoreError = false;

            //Change Bridges Culvert to its own component
            SqlQueryCommand.Add(@"UPDATE [Bridges_archived]
                                    SET legacyCulvertArea = isnull([culvertLength],0) * isnull(culvertWidth,0)");
            //Swap over culvertWidth & CellWidth
            SqlQueryCommand.Add(@"UPDATE [Bridges_archived]
                                    SET cellWidth = culvertWidth
                                        ,culvertWidth = cellWidth");

        }
    }
}
