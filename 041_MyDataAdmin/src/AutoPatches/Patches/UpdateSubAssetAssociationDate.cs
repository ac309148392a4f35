/*
 * Queues one SQL statement that gives every SubAssets row with a NULL associationDate the SQL
 * Server datetime minimum, 1753-01-01 at midnight.
 */
using System;
using MyData.Components.Patch;
using MyData.Resource.Properties;
using MyData.Util;

namespace MyData.Admin.AutoPatches.Patches
{
    internal class UpdateSubAssetAssociationDate : SqlPatch
    {
        public override Guid ID
        {
            get { return Guid.Parse("77647E55-8EC4-4204-BFB6-30DEECF628FD"); }
        }

        public override string Description
        {
            get { return "Update all null association date to SQL Min DateTime"; }
           
        }      

        public UpdateSubAssetAssociationDate()
        {
            // The IS NULL filter leaves dated rows untouched, so running this again changes
            // nothing.
            this.SqlQueryCommand.Add(@"UPDATE [SubAssets] SET [associationDate]= '1753-1-1 0:0:0' WHERE [associationDate] IS NULL");
        }
    }
}
