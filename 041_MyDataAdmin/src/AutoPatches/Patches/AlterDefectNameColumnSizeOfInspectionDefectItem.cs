/*
 * Defines a patch that queues one PatchHelper command altering InspectionDefectItem.DefectName to
 * varchar with 254 passed as the numeric argument. The Description states this widens the column
 * from 100.
 */
using System;

using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterDefectNameColumnSizeOfInspectionDefectItem : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("94dad380-e99a-4855-8992-f088796e5dd0"); }
        }

        public override string Description
        {
            get { return "Alter DefectName column size of InspectionDefectItem from 100 to 254"; }
        }

        public AlterDefectNameColumnSizeOfInspectionDefectItem()
        {
            IgnoreError = false;

            // Only the live InspectionDefectItem table is altered. No _archived table is queued.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("InspectionDefectItem", "DefectName", "varchar",254, true));
        }
    }
}
