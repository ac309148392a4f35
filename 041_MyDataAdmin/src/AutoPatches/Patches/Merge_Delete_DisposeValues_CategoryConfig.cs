/*
 * Queues one guarded T-SQL batch that folds CategoryConfig.ClientAllowDelete and
 * ClientAllowDispose into ClientAllowDeleteOrDispose. The update runs only when both
 * ClientAllowDispose and ClientAllowDeleteOrDispose exist.
 */
using System;
using System.Linq;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    public class Merge_Delete_DisposeValues_CategoryConfig : SqlPatch
    {
        public override System.Guid ID
        {
            get { return new Guid("282ca9da-e7e7-41eb-b1d8-712fd84f8442"); }
        }

        public override String Description
        {
            get { return "Merge values from 'AllowDispose' column to 'AllowDelete' for 'CategoryConfig' table"; }
        }

        public Merge_Delete_DisposeValues_CategoryConfig()
        {
            // The UPDATE sits inside EXEC so it is compiled only when reached, and a missing
            // column does not fail the batch. The result is 0 only when both flags are 0. Delete 1
            // with Dispose 0 gives 1, and a NULL in either flag makes the test unknown, which also
            // gives 1.
            SqlQueryCommand.Add(@"IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'CategoryConfig' and COLUMN_NAME='ClientAllowDispose')
                                 BEGIN 
	                                IF EXISTS (Select * from INFORMATION_SCHEMA.COLUMNS where TABLE_NAME = 'CategoryConfig' and COLUMN_NAME='ClientAllowDeleteOrDispose')
	                                BEGIN
	                                    EXEC('UPDATE CategoryConfig 
		                                SET ClientAllowDeleteOrDispose = (CASE WHEN ClientAllowDelete = 0 and ClientAllowDispose = 0  THEN 0  ELSE 1 END)')
	                                END
                                 END");
        }
    }
}
