#region using

using System;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.Patches
{
  /// <summary>
  /// This patch updates the permissions to include the new nodes
  /// </summary>
  internal class SplitPermissionNodes : SqlPatch
  {
    /// <summary>
    /// The ID is a fixed GUID that identifies this patch, so it must stay the same after the patch
    /// has shipped.
    /// </summary>
    public override Guid ID
    {
      get { return new Guid("{3D6CD750-D686-4D7A-BCC5-1231ABC54448}"); }
    }

    public override string Description
    {
      get { return "Update Permissions to include new nodes"; }
    }

    public SplitPermissionNodes()
    {
      IgnoreError = false;

      //Update the old renamed nodes 
      SqlQueryCommand.Add("UPDATE Permission SET identifier = 'ValuationMatrices' WHERE identifier = 'Valuation Matrices'");
      // The identifiers are renamed first so that the accessType update below, which matches on
      // the new names, also catches rows that still had the spaced names.
      SqlQueryCommand.Add("UPDATE Permission SET identifier = 'ConditionWeightings' WHERE identifier = 'Condition Weightings'");

      //Update the new nodes with new values
      SqlQueryCommand.Add("UPDATE Permission SET accessType = 'Integration' WHERE identifier IN ('GoodbyeGraffiti','IRISIntSecurity','CivicaIntSecurity')");
      // This statement must run after the renames. Otherwise rows still named 'Valuation Matrices'
      // or 'Condition Weightings' would be skipped.
      SqlQueryCommand.Add("UPDATE Permission SET accessType = 'Matrix' WHERE identifier IN ('ValuationMatrices','MDComboBoxItemCollection','Matrices','ConditionWeightings')");
    }
  }

}
