/*
 * Changes the vgNumber column to a nullable varchar(254) on the Land, Land_Archived and
 * PropertyTitle tables. Each table is handled by a separate command, guarded by a check that the
 * column exists.
 */
using System;
using System.Linq;
using System.Data.Common;
using MyData.Components.Patch;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Cysalix.Data.Database;

namespace MyData.Admin.AutoPatches.Patches
{
    class ValuerGeneralFieldTypeChange : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("B33CCD5F-118C-4F3D-89B8-A65C0C5BC23A"); }
        }

        public override string Description
        {
            get { return "Update Valuer general field type from numeric to string."; }
        }

        public ValuerGeneralFieldTypeChange()
        {
            // ALTER COLUMN converts existing numeric vgNumber values to their text form. If Land
            // has no vgNumber column, this step is skipped and the other two tables are still
            // processed.
            this.SqlQueryCommand.Add(
@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'Land' and COLUMN_NAME='vgNumber')
					BEGIN
					   ALTER TABLE Land
							ALTER COLUMN vgNumber varchar(254) null
					END");

            this.SqlQueryCommand.Add(
@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'Land_Archived' and COLUMN_NAME='vgNumber')
					BEGIN
					   ALTER TABLE Land_Archived
							ALTER COLUMN vgNumber varchar(254) null
					END");

            this.SqlQueryCommand.Add(
@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'PropertyTitle' and COLUMN_NAME='vgNumber')
					BEGIN
					   ALTER TABLE PropertyTitle
							ALTER COLUMN vgNumber varchar(254) null
					END");
        }
    }
}
