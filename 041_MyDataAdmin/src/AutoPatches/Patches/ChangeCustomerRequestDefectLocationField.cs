/*
 * Widens DefectLocation on the CustomerRequest table to nvarchar(max) NULL, using one statement
 * queued in the constructor. The statement has no existence check, so it errors if the table or
 * column is absent.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class ChangeCustomerRequestDefectLocationField : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("1B04C580-F586-4253-B2AD-A5016E0A720B"); }
        }

        public override string Description
        {
            get { return "Alter field size in 'DefectLocation' to unlimited for 'CustomerRequest' table"; }
        }

        public ChangeCustomerRequestDefectLocationField()
        {
            SqlQueryCommand.Add(@"BEGIN
					   ALTER TABLE [CustomerRequest]
							ALTER COLUMN [DefectLocation] [nvarchar](max) NULL
					END");
        }
    }
}
