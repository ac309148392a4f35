/*
 * Changes the numEntrances column to a nullable int on the Playgrounds table and its archive copy,
 * using two statements queued in the constructor. Each statement is wrapped in an IF EXISTS check
 * against INFORMATION_SCHEMA.COLUMNS, so a database without that table or column skips the ALTER
 * instead of failing.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    public class AlterPlayGrounds_Entrace_DataType_Patch : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("FFF8E5A2-2F69-4313-AC7C-7BFA35786DAE"); }
        }

        public override string Description
        {
            get { return "Update data type to int for numEntrances Field beloging to Playgrounds Category"; }
        }

        public AlterPlayGrounds_Entrace_DataType_Patch()
        {
            string sql = @"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'Playgrounds' and COLUMN_NAME='numEntrances')
				BEGIN
					ALTER TABLE [PlayGrounds]
						ALTER COLUMN numEntrances int NULL
				END";
            SqlQueryCommand.Add(sql);

            sql = @"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'Playgrounds_archived' and COLUMN_NAME='numEntrances')
				BEGIN
					ALTER TABLE [Playgrounds_archived]
						ALTER COLUMN numEntrances int NULL
				END";
            SqlQueryCommand.Add(sql);
        }
    }
}
