#region using
using System;
using MyData.Components.Patch;
#endregion

namespace MyData.Admin.AutoPatches.NormalisePatches
{
  /// <summary>
  /// This patch changes the "tieSideBound" and "tieMain" columns to text fields
  /// </summary>
  internal class NormaliseColumns103SewerServicesTieFields : SqlPatch
  {
    /// <summary>
    /// The ID is a fixed GUID that identifies this patch, so it must stay the same after the patch
    /// has shipped.
    /// </summary>
    public override Guid ID
    {
      get { return new Guid("{DF1AEE19-2466-4B54-A92D-8110CB0E6C81}"); }
    }

    public override string Description
    {
      get { return "Normalise Columns 103 - SewerServices: Change Tie main and Tie side to text fields"; }
    }

    /// <summary>
    /// Change the data type to a text field
    /// </summary>
    public NormaliseColumns103SewerServicesTieFields()
    {

      IgnoreError = false;

      // Each column becomes varchar(254) in both the live table and its archive copy, so the two
      // tables keep the same column types.
      this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices", "tieSideBound", "varchar", 254, true));
      this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices_archived", "tieSideBound", "varchar", 254, true));

      this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices", "tieMain", "varchar", 254, true));
      this.SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerServices_archived", "tieMain", "varchar", 254, true));
    }
  }
}
