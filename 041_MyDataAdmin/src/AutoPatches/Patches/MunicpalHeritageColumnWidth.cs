/*
 * Widens three calculated text columns of MunicipalHeritage_archived (ManagementCatDesc,
 * ManagementRecommendation and StatementofSignificance) to varchar(max), queuing one ALTER
 * statement per column.
 */
using System;
using MyData.Components.Patch;
using MyData.Resource;

namespace MyData.Admin.AutoPatches.Patches
{
    class MunicpalHeritageColumnWidth: SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("{1C5CED3B-53CB-406F-9B13-8F117BBF6F2E}"); }
        }

        public override string Description
        {
            get { return "Extend field size of calculated fields in MunicipalHeritage"; }
        }

        public MunicpalHeritageColumnWidth()
        {
            IgnoreError = false;

            // Only the archived table is altered; no statement changes a live MunicipalHeritage
            // table.
            SqlQueryCommand.Add("ALTER TABLE MunicipalHeritage_archived ALTER COLUMN ManagementCatDesc varchar(max)");
            SqlQueryCommand.Add("ALTER TABLE MunicipalHeritage_archived ALTER COLUMN ManagementRecommendation varchar(max)");
            SqlQueryCommand.Add("ALTER TABLE MunicipalHeritage_archived ALTER COLUMN StatementofSignificance varchar(max)");
        }       
    }
}
