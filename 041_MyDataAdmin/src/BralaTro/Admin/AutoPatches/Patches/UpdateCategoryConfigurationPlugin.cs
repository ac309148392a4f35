/*
 * Sets every category master plug-in to the user-defined create-new plug-in, then restores the
 * standard create-new plug-in for categories that have an active pattern (IsOnFlag = 1). Both
 * identifiers are the plug-in types' full names. The statement order matters: reversed, every
 * category would end up user-defined.
 */
using System;
using MyData.Components.CategoryConfig;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    public class UpdateCategoryConfigurationPlugin : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("F4C8EB73-3955-4177-A919-3D846308B0A7"); }
        }

        public override string Description
        {
            get { return "Update Master plug-in to User-Defined Plug-in Where Asset ID Patteren is not set"; }
        }

        public UpdateCategoryConfigurationPlugin()
        {
            SqlQueryCommand.Add("UPDATE CategoryMasterPlugin SET PluginIdentifier ='" + typeof(CreateNewPluginManager.MyDataCreateNewUserDefined).ToString() + "'");
            SqlQueryCommand.Add(string.Format("UPDATE masterPlugin SET masterPlugin.PluginIdentifier = '{0}' FROM CategoryMasterPlugin masterPlugin INNER JOIN CategoryPattern pattern on pattern.CategoryIdentifier = masterPlugin.CategoryIdentifier and pattern.IsOnFlag = 1", typeof(CreateNewPluginManager.MyDataCreateNew).ToString()));
        }
    }
}
