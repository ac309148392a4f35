/*
 * Queues one UpdateColumnValue_Command per column to carry SealedRoads and SealedRoads_archived
 * values from pavementSubBase-prefixed columns into pavSubBase-prefixed ones, with combo-item
 * commands for three of the live columns. Everything is built in the constructor; the patch only
 * fills the inherited SqlQueryCommand list and runs nothing itself. The live table comes first
 * with 26 columns, then the archived table with 38, so the list holds 64 update commands plus
 * whatever the three InsertMissingComboItems calls append. Every update call passes true, false as
 * its last two arguments.
 */
#region using
using System;
using MyData.Components.Patch;
#endregion

namespace MyData.Admin.AutoPatches.NormalisePatches
{
  /// <summary>
  /// Changes the "pavementSubbase" properties Concatenated Columns to "pavSubBase" format.
  /// </summary>
  internal class NormaliseColumns094RoadsPavementSubBase : SqlPatch
  {
    /// <summary>
    /// Fixed identity for this patch: each get builds a new Guid, but from the same literal, so the
    /// value never changes between calls or runs; changing the literal gives the patch a different
    /// identity.
    /// </summary>
    public override Guid ID
    {
      get { return new Guid("{DEC266E6-D771-4F32-A5CC-DA6168B5BA46}"); }
    }

    /// <summary>
    /// Returned as a constant string; nothing in this class reads it.
    /// </summary>
    public override string Description
    {
      get { return "Normalise Columns 95 - Sealed Roads: Shorten PavementSubbase to pavSubBase"; }
    }


    /// <summary>
    /// All work happens at construction time; the order of the Add calls below is the order of
    /// entries in SqlQueryCommand.
    /// </summary>
    public NormaliseColumns094RoadsPavementSubBase()
    {

      // Sets the inherited IgnoreError flag before any command is queued; it is the only SqlPatch
      // setting this patch changes.
      IgnoreError = false;

      // Live-table block: source names use both the pavementSubBase and pavementSubbase spellings,
      // passed exactly as written, while every target uses the pavSubBase prefix, e.g.
      // pavementSubbaseCapex maps to pavSubBaseCapex.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubBase", "pavSubBase", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubBase2", "pavSubBase2", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubBase3", "pavSubBase3", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseAcquisitionType", "pavSubBaseAcquisitionType", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseCapex", "pavSubBaseCapex", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseConditionIndex", "pavSubBaseConditionIndex", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseConditionIndexRaw", "pavSubBaseConditionIndexRaw", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseDateAcquisition", "pavSubBaseDateAcquisition", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseDateBuilt", "pavSubBaseDateBuilt", true, false));
      // The three depth columns follow the three pavementSubBase columns above, each suffix (none,
      // 2, 3) mapping to the same suffix on pavSubBaseDepth.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubBaseDepth", "pavSubBaseDepth", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubBaseDepth2", "pavSubBaseDepth2", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubBaseDepth3", "pavSubBaseDepth3", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseFAClass", "pavSubBaseFAClass", true, false));
      // Queued straight after the FAClass update: InsertMissingComboItems takes the list itself
      // and appends whatever it builds, so those commands sit after the pavSubBaseFAClass update
      // and before the FairValue one.
      PatchHelper.InsertMissingComboItems(this.SqlQueryCommand, "SealedRoads", "pavSubBaseFAClassMDCB","*","pavSubBaseFAClass");
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseFairValue", "pavSubBaseFairValue", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseFairValueHierarchy", "pavSubBaseFairValueHierarchy", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseFar", "pavSubBaseFar", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseFASubclass", "pavSubBaseFASubclass", true, false));
      // Same pattern as for FAClass: the combo list pavSubBaseFASubclassMDCB is fed from
      // pavSubBaseFASubclass only once that column's update is already in the list.
      PatchHelper.InsertMissingComboItems(this.SqlQueryCommand, "SealedRoads", "pavSubBaseFASubclassMDCB","*","pavSubBaseFASubclass");
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseHealthFactor", "pavSubBaseHealthFactor", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseHealthRange", "pavSubBaseHealthRange", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbasePattern", "pavSubBasePattern", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseResidual", "pavSubBaseResidual", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseSPI", "pavSubBaseSPI", true, false));
      // Third and last combo call, for pavSubBaseSPI; the archived block below has no combo calls,
      // so only the live table gets them.
      PatchHelper.InsertMissingComboItems(this.SqlQueryCommand, "SealedRoads", "pavSubBaseSPIMDCB","*","pavSubBaseSPI");
      // Remaining live columns UL, URR, ValDate and WIP; a new live column belongs in this block,
      // before the archived block starts.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseUL", "pavSubBaseUL", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseURR", "pavSubBaseURR", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseValDate", "pavSubBaseValDate", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "pavementSubbaseWIP", "pavSubBaseWIP", true, false));
      // Archived block: the same 26 mappings on SealedRoads_archived plus 12 columns found only
      // here, 38 calls in all; a column added to the live block may need its archived counterpart
      // here too.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubBase", "pavSubBase", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubBase2", "pavSubBase2", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubBase3", "pavSubBase3", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseAcquisitionType", "pavSubBaseAcquisitionType", true, false));
      // AD and Age have no live-table counterpart in this patch, so only SealedRoads_archived gets
      // these two mappings.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseAD", "pavSubBaseAD", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseAge", "pavSubBaseAge", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseCapex", "pavSubBaseCapex", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseConditionIndex", "pavSubBaseConditionIndex", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseConditionIndexRaw", "pavSubBaseConditionIndexRaw", true, false));
      // DailyDep is likewise archived-only.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseDailyDep", "pavSubBaseDailyDep", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseDateAcquisition", "pavSubBaseDateAcquisition", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseDateBuilt", "pavSubBaseDateBuilt", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubBaseDepth", "pavSubBaseDepth", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubBaseDepth2", "pavSubBaseDepth2", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubBaseDepth3", "pavSubBaseDepth3", true, false));
      // EL, like the other archived-only columns, sits among the shared mappings in suffix order
      // rather than in a separate group.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseEL", "pavSubBaseEL", true, false));
      // Unlike the live block, FAClass, FASubclass and SPI here are not followed by
      // InsertMissingComboItems calls.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseFAClass", "pavSubBaseFAClass", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseFairValue", "pavSubBaseFairValue", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseFairValueHierarchy", "pavSubBaseFairValueHierarchy", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseFar", "pavSubBaseFar", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseFASubclass", "pavSubBaseFASubclass", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseHealthFactor", "pavSubBaseHealthFactor", true, false));
      // HealthIndex and HealthRaw bracket the shared HealthRange mapping; both are archived-only.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseHealthIndex", "pavSubBaseHealthIndex", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseHealthRange", "pavSubBaseHealthRange", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseHealthRaw", "pavSubBaseHealthRaw", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbasePattern", "pavSubBasePattern", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseResidual", "pavSubBaseResidual", true, false));
      // ResidualValue, RUL and RV are archived-only, placed next to the shared Residual mapping.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseResidualValue", "pavSubBaseResidualValue", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseRUL", "pavSubBaseRUL", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseRV", "pavSubBaseRV", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseSPI", "pavSubBaseSPI", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseUL", "pavSubBaseUL", true, false));
      // Unit and UnitType are archived-only; UL before them and URR after them are shared with the
      // live block.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseUnit", "pavSubBaseUnit", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseUnitType", "pavSubBaseUnitType", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseURR", "pavSubBaseURR", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseValDate", "pavSubBaseValDate", true, false));
      // WDV is the last archived-only column; WIP, the final entry, is also the last live mapping,
      // so both blocks end on the same column.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseWDV", "pavSubBaseWDV", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavementSubbaseWIP", "pavSubBaseWIP", true, false));
    }
  }
}
