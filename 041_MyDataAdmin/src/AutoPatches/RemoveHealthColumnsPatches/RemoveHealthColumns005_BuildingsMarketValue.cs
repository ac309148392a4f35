/*
 * Queues drop-column commands for ten health range and factor fields of BuildingsMarketValueInfo
 * on both the live and archived tables. A single list of names drives two ForEach passes. The
 * first appends one DropColumn_Command result per name for ClassName, and the second does the same
 * for ArchivedClassName. This leaves the live-table commands first on SqlQueryCommand.
 */
using MyData.Components.Patch;
using MyData.Data.Infos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns005_BuildingsMarketValue : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("c363e5d0-73fa-4d77-b0bc-b26b6ad9f0e1"); }
        }

        public override string Description
        {
            get { return "Remove Health Columns from BuildingsMarketValue"; }
        }

        public RemoveHealthColumns005_BuildingsMarketValue()
            : base()
        {
            try
            {
                IgnoreError = false;

                // The list has five ranges and their five factors, so 20 commands are added in
                // total.
                List<string> columns = new List<string>() { BuildingsMarketValueInfo.FIELD_OCIHealthRange, BuildingsMarketValueInfo.FIELD_marketValueHealthRange, BuildingsMarketValueInfo.FIELD_APIRange, BuildingsMarketValueInfo.FIELD_ACIRange, BuildingsMarketValueInfo.FIELD_ORIRange, BuildingsMarketValueInfo.FIELD_OCIHealthFactor, BuildingsMarketValueInfo.FIELD_marketValueHealthFactor, BuildingsMarketValueInfo.FIELD_APIFactor, BuildingsMarketValueInfo.FIELD_ACIFactor, BuildingsMarketValueInfo.FIELD_ORIFactor };
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsMarketValueInfo.ClassName, column));
                });
                // The same list is reused, so the archived table loses the same columns as the
                // live one.
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsMarketValueInfo.ArchivedClassName, column));
                });
            }
            catch (Exception ex)
            {
                // This is logged and swallowed, and commands already added remain on
                // SqlQueryCommand.
                Logger.Error(ex);
            }
        }

    }
}
