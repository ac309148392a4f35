#region using

using System;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.Patches
{
  /// <summary>
  /// This patch renames the Bridges "misc" component to "Misc" in treatments and impairment data
  /// </summary>
  internal class TreatmentsBridgesRenameMiscComponents : SqlPatch
  {
    /// <summary>
    /// The ID is a fixed GUID that identifies this patch, so it must stay the same after the patch
    /// has shipped.
    /// </summary>
    public override Guid ID
    {
      get { return new Guid("{6F17872C-D0F5-4C31-853A-A57CED5ABE14}"); }
    }

    public override string Description
    {
      get { return "Bridges - Update spelling of Misc Component"; }
    }

    public TreatmentsBridgesRenameMiscComponents()
    {
      // With IgnoreError set to false, an error in any command is not ignored.
      IgnoreError = false;
      
      //Update the bridges treatments component name for treatments.
      SqlQueryCommand.Add(@"UPDATE [dbo].[Treatments]
                                  SET [treatmentComponentName] = 'Misc'
                                  where parentName = 'Bridges' and treatmentComponentName = 'misc' COLLATE Latin1_General_CS_AS ");

      //Update the bridges treatments component name for impairment data
      SqlQueryCommand.Add(@"UPDATE impD
                                SET componentName = 'Misc'
                                FROM            dbo.ImpairmentData AS impD INNER JOIN
                                                         dbo.Impairments AS imp ON impD.impairmentID = imp.uniqueID
                                WHERE        (imp.categoryIdentifierName = 'Bridges') AND (impD.componentName = 'misc' COLLATE Latin1_General_CS_AS)");



      
    }
  }
}
