/*
 * Resizes twenty-one columns of ContactList to varchar(100), one plain ALTER COLUMN statement
 * each. The columns cover the code, title and name fields, the email, company and job fields, the
 * business address and homepage, and the home address and homepage. Each statement is queued
 * separately, in the order written, and IgnoreError is left at the SqlPatch default.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class ExtendFieldSizeContacList : SqlPatch
    {
        public override System.Guid ID
        {
            // Fixed identity literal for this patch.
            get { return new System.Guid("361F4489-486C-4CE5-A2B7-CA1FAD9D2DB1"); }
        }

        public override String Description
        {
            get { return "Extend field size of ContactList table"; }
        }

        public ExtendFieldSizeContacList()
        {
            // On SQL Server, a column holding values longer than 100 characters makes its
            // statement fail rather than truncate.
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN code varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN title varchar(100)");
            // No statement restates nullability, so each column's NULL setting after the change
            // follows the session default, not its previous one.
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN firstname varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN surname varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN middlename varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN emailAddress varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN companyName varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN department varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN jobTitle varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN businessAddressCity varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN businessAddressCountry varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN businessAddressPostalCode varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN businessAddressStateOrProvince varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN businessAddressStreet varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN businessHomepage varchar(100)");
            // The home address block mirrors the business block above, column for column.
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN homeAddressCity varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN homeAddressCountry varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN homeAddressPostalCode varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN homeAddressStateOrProvince varchar(100)");
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN homeAddressStreet varchar(100)");
            // homeHomepage is the last of the twenty-one.
            SqlQueryCommand.Add("ALTER TABLE ContactList ALTER COLUMN homeHomepage varchar(100)");


        }
    }
}
