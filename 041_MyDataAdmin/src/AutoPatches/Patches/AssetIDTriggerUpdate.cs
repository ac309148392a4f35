/*
 * Registers a patch with a fixed ID and description. Its Execute override returns true straight
 * away, so it reports success without running any SQL on the connection.
 */
using System;
using System.Data.Common;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    public class AssetIDTriggerUpdate : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("C269884F-0C1C-4944-AD62-5CC216DB438F"); }
        }

        public override string Description
        {
            get { return "Trigger patch to solve dead lock issue. "; }
        }

        public override bool Execute(DbConnection connection)
        {
            return true;
        }
    }
}
