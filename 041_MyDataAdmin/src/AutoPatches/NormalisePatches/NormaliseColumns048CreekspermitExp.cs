/*
 * Queues, through PatchHelperOneShot, the change of permitExp to a date column, first on Creeks
 * and then on Creeks_archived.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;


namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns048CreekspermitExp : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{627621C7-1035-4C63-80A9-BFF36ADB9D04}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 48 - Creeks: Permit Expiry Data type";
            }
        }

        public NormaliseColumns048CreekspermitExp()
        {
            IgnoreError = false;
           
            // The helper receives the command list itself, so each call may add several
            // statements.
            PatchHelperOneShot.MigrateColumnToDate(this.SqlQueryCommand, "Creeks", "permitExp");
            PatchHelperOneShot.MigrateColumnToDate(this.SqlQueryCommand, "Creeks_archived", "permitExp");
        }
    }
}
