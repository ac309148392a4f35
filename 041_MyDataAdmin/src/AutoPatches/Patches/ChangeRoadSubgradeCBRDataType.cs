/*
 * Converts the subgradeCBR column to a nullable float on four tables: SealedRoads, SealedRoadsIRIS
 * and the archive copy of each. The constructor queues one guarded statement per table. Each IF
 * EXISTS check against INFORMATION_SCHEMA.COLUMNS lets that table be skipped when the table or the
 * column is missing.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class ChangeRoadSubgradeCbrDataType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("79A2DEA9-6285-4D27-AB5A-C1DCE91AE46E"); }
        }

        public override string Description
        {
            get { return "Alter field datatype 'subgradeCBR' for asset categoy: SealedRoads & SealedRoadsIRIS and related archive tables"; }
        }

        public ChangeRoadSubgradeCbrDataType()
        {
            // SQL Server rejects the ALTER if any stored value can't be converted to float, so
            // each live and archive table needs convertible data in subgradeCBR.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoads' and COLUMN_NAME='subgradeCBR')
					BEGIN
					   ALTER TABLE SealedRoads
							ALTER COLUMN subgradeCBR float null
					END");
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoads_archived' and COLUMN_NAME='subgradeCBR')
					BEGIN
					   ALTER TABLE SealedRoads_archived
							ALTER COLUMN subgradeCBR float null
					END");
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS' and COLUMN_NAME='subgradeCBR')
					BEGIN
					   ALTER TABLE SealedRoadsIRIS
							ALTER COLUMN subgradeCBR float null
					END");
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'SealedRoadsIRIS_archived' and COLUMN_NAME='subgradeCBR')
					BEGIN
					   ALTER TABLE SealedRoadsIRIS_archived
							ALTER COLUMN subgradeCBR float null
					END");
        }
    }
}
