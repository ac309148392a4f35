/*
 * Changes the accUnit column of FleetLubricationStatus to FLOAT. Before the change, it sets to
 * NULL any value that ISNUMERIC rejects, so the conversion meets nothing it cannot turn into a
 * number.
 */
using System;
using Cysalix.Data.Database;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class FleetLubricationStatus_accUnitFieldTypeChange : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("EA30254C-46CA-4A39-8AF9-D62D92F90D9B"); }
        }

        public override string Description
        {
            get { return "Update FleetLubricationStatus table accUnit column type from int to float."; }
        }

        public FleetLubricationStatus_accUnitFieldTypeChange()
        {
            // Both statements run through EXEC, so each is compiled only when the existence check
            // passes. The UPDATE must run before the ALTER so that no non-numeric values are left
            // to convert.
            this.SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'FleetLubricationStatus' and COLUMN_NAME='accUnit')
			BEGIN
            EXEC('UPDATE [FleetLubricationStatus] SET [accUnit] = NULL where ISNUMERIC([accUnit]) <> 1');
            EXEC('ALTER TABLE [FleetLubricationStatus] ALTER COLUMN [accUnit] FLOAT')
            END");
        }
    }
}
