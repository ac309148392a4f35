/*
 * Fills the CarParks miscUnit column from surfaceArea where miscUnit is empty.
 */
using System;
using System.Data.Common;
using MyData.Components.Patch;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Cysalix.Data.Database;

namespace MyData.Admin.AutoPatches.Patches
{
    class UpdateMiscellaneousNetworkMeasureOnCarParks : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("718A2EFF-DCF9-4D98-A025-23FFFB71811C"); }
        }

        public override string Description
        {
            get { return "Update all null Network Measure values with existing Surface Area values."; }
        }

        public UpdateMiscellaneousNetworkMeasureOnCarParks()
        {
            // Rows that already have a miscUnit keep it, and rows without a surfaceArea are
            // skipped, so running it again changes nothing.
            this.SqlQueryCommand.Add(@"UPDATE [CarParks] SET [miscUnit] = [surfaceArea] WHERE [surfaceArea] IS NOT NULL AND [miscUnit] IS NULL");
        }
    }
}
