/*
 * Builds a Leveebanks patch that changes column types. installDate is handed to a date-migration
 * helper and catchmentNumber gets an alter-type command, and each is done for both the live and
 * the archived table.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns063LeveebanksDataType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{CF4AF6A9-426D-45AE-9675-E240447EBFE9}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 63 - Leveebanks: Data types"; }
        }

        public NormaliseColumns063LeveebanksDataType()
        {
            IgnoreError = false;

            // The helper is named by its full MyData.Admin.Helpers path. It receives
            // SqlQueryCommand and adds to it itself, and false is passed for both tables.
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDate(SqlQueryCommand, "Leveebanks", "installDate", false);
            MyData.Admin.Helpers.PatchHelperOneShot.MigrateColumnToDate(SqlQueryCommand, "Leveebanks_archived", "installDate", false);

            // Asks for a varchar of length 254 for catchmentNumber, with the same arguments on
            // both tables.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks", "catchmentNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Leveebanks_archived", "catchmentNumber", "varchar", 254, true));
        }
    }
}
