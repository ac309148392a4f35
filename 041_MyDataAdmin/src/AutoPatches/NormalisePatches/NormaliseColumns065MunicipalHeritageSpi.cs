/*
 * Queues commands that carry MunicipalHeritage values from totalCondition into mainSPI in both the
 * live and _archived tables, and from dimensionsQuantity into Unit in the archived table only,
 * then adds combo-item commands built from mainSPI.
 */
#region using
using System;
using MyData.Components.Patch;
#endregion

namespace MyData.Admin.AutoPatches.NormalisePatches
{
  /// <summary>
  /// This patch changes total condition to main spi, and dimensions quantity to Unit
  /// </summary>
  internal class NormaliseColumns065MunicipalHeritageSpi : SqlPatch
  {
    public override Guid ID
    {
      get { return new Guid("{FE0F5263-54E9-4760-8D23-2B6A9BFE2E91}"); }
    }

    public override string Description
    {
      get { return "Normalise Columns 65 - MunicipalHeritage: SPI Values"; }
    }

    public NormaliseColumns065MunicipalHeritageSpi()
    {

      IgnoreError = false;

      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MunicipalHeritage", "totalCondition", "mainSPI", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MunicipalHeritage_archived", "totalCondition", "mainSPI", true, false));

      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MunicipalHeritage_archived", "dimensionsQuantity", "Unit", true, false));

      // Takes the command list itself and appends to it, so whatever it builds lands after the
      // mainSPI updates above, and only for the live table.
      PatchHelper.InsertMissingComboItems(this.SqlQueryCommand, "MunicipalHeritage", "mainSPIMDCB", "*", "mainSPI");
    }
  }
}
