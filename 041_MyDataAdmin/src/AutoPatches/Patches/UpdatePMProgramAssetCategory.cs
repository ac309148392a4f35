/*
 * Sets AssetCategory to 'Fleet' on every PreventativeMaintenanceProgram row where it is NULL and
 * leaves rows that already have a value untouched.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class UpdatePMProgramAssetCategory: SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("8A34F1A0-A4C7-4B82-9EF3-42DC56BEA402"); }
        }

        public override string Description
        {
            get { return "Update existing Preventative Maintenance Programs asset categories as Fleet"; }
        }

        public UpdatePMProgramAssetCategory()
        {
            // IgnoreError is not assigned in this constructor, so the SqlPatch default applies.
            // Rerunning is harmless because updated rows no longer match IS NULL.
            SqlQueryCommand.Add("UPDATE [PreventativeMaintenanceProgram] SET [AssetCategory]= 'Fleet' WHERE [AssetCategory] IS NULL");
        }
    }
}
