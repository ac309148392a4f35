/*
 * Sets the Fleet replacementDriver column to 'First' wherever it is NULL.
 */
using System;
using System.Data.Common;
using MyData.Components.Patch;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Cysalix.Data.Database;

namespace MyData.Admin.AutoPatches.Patches
{
    class UpdateDefaultFleetReplacementDriver : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("4F84ED68-BD12-4E62-A666-BE23C4D42BA2"); }
        }

        public override string Description
        {
            get { return "Update Fleet Replacement Driver Default Value."; }
        }

        public UpdateDefaultFleetReplacementDriver()
        {
                        // The outer and inner IF checks confirm that the Fleet table and its
                        // replacementDriver column exist, so the update is skipped on databases
                        // without them. Rows that already hold a value stay unchanged, so a rerun
                        // has no further effect.
                        this.SqlQueryCommand.Add(@"IF OBJECT_ID('Fleet') IS NOT NULL
                                    BEGIN
	                                    IF EXISTS(SELECT * FROM sys.columns
		                                    WHERE Name = N'replacementDriver' AND OBJECT_ID = OBJECT_ID(N'Fleet'))
	                                    BEGIN
		                                    UPDATE [Fleet] SET [replacementDriver] = 'First' WHERE [replacementDriver] IS NULL
	                                    END
                                    END  
                                ");

        }        
    }
}
