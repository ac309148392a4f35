/*
 * Stores a culvert area on Bridges, then swaps the cellWidth and culvertWidth values.
 */
using System;
using MyData.Components.Patch;
using MyData.Util;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns083BridgesCulvert : SqlPatch
    {
        public override Guid ID { get { return new Guid("{D83EBA8A-5005-4F2D-BC83-246DBDDD5108}"); } }
        public override string Description { get { return "Normalise Columns 83 - Bridges: Split culvert into its own component"; } }
        public NormaliseColumns083BridgesCulvert()
        {
            this.IgnoreError = false;

            // Nulls count as 0, so length 12 and width 3 give 36.
            this.SqlQueryCommand.Add(@"UPDATE [Bridges]
                                    SET legacyCulvertArea = isnull([culvertLength],0) * isnull(culvertWidth,0)");
            // Both right-hand sides read the pre-update row, so the widths swap; the area above
            // therefore uses the old culvertWidth.
            this.SqlQueryCommand.Add(@"UPDATE [Bridges]
                                    SET cellWidth = culvertWidth
                                        ,culvertWidth = cellWidth");
        }
    }
}
