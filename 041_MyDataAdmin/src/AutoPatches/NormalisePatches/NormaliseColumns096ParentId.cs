/*
 * Queues, for 20 asset tables and their 20 _archived counterparts, an UpdateColumnValue_Command
 * from parentID to parentAssetID and then a DropColumn_Command on parentID, 80 commands in all.
 * All 40 update commands are added before any drop command, so in list order every table's update
 * comes ahead of the drops. The same table list appears four times in the same order: live
 * updates, archived updates, live drops, archived drops. Nothing runs here; the constructor only
 * fills the inherited SqlQueryCommand list.
 */
#region using

using System;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.NormalisePatches
{
  /// <summary>
  /// This patch moves the parentID column values to parentAssetID and drops the parentID column
  /// </summary>
  internal class NormaliseColumns096ParentId : SqlPatch
  {
    /// <summary>
    /// Fixed identity for this patch; the same literal is parsed on every get, so the value is
    /// constant.
    /// </summary>
    public override Guid ID
    {
      // Written without braces; Guid(string) accepts both the plain and the braced 32-digit form,
      // so the format makes no difference to the resulting value.
      get { return new Guid("080B50BB-9BAB-40F0-8D72-F09268272108"); }
    }

    /// <summary>
    /// Constant display text; nothing in this class reads it.
    /// </summary>
    public override string Description
    {
      get { return "Normalise Columns 96 - rename ParentID column to parentAssetID"; }
    }

    /// <summary>
    /// Builds the whole command list at construction; the Add order below is the order of entries
    /// in SqlQueryCommand, and that order matters here because parentID is dropped later in the
    /// same list.
    /// </summary>
    public NormaliseColumns096ParentId()
    {

      // Set before anything is queued; it is the only SqlPatch setting this patch changes, and it
      // applies to all 80 commands alike.
      IgnoreError = false;

      // Live updates: every call passes parentID as source, parentAssetID as target and true,
      // false as the last two arguments; only the table name differs.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Civil", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ElectricalComponants", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentSewerage", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentWater", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Mechanical", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ParkInfrastructure", "parentID", "parentAssetID", true, false));      
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageEquipmentAndCivil", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SeweragePumps", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerPlantAndEquipment", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatFacility", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatmentSystems", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StorageStructure", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Structures", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterEquipmentAndCivil", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPlantAndEquipment", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPumps", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatFacility", "parentID", "parentAssetID", true, false));
      // Last of the 20 live tables; a table added to this block also needs an archived update and
      // two drop lines, keeping every drop after all updates.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatmentSystems", "parentID", "parentAssetID", true, false));
      
      
      
      // Archived updates: the same 20 tables in the same order with the _archived suffix, queued
      // before any drop so the archived copies are handled while parentID still exists in them.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Civil_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ElectricalComponants_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentSewerage_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("EquipmentWater_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Lagoon_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Mechanical_archived", "parentID", "parentAssetID", true, false));
      // Each archived call mirrors its live line apart from the suffix, so the two blocks can be
      // checked line by line against each other.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ParkInfrastructure_archived", "parentID", "parentAssetID", true, false));            
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageEquipmentAndCivil_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SeweragePumps_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerPlantAndEquipment_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatFacility_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerTreatmentSystems_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StorageStructure_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Structures_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterEquipmentAndCivil_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPlantAndEquipment_archived","parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterPumps_archived", "parentID", "parentAssetID", true, false));
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatFacility_archived", "parentID", "parentAssetID", true, false));
      // Last update in the list; all 40 UpdateColumnValue_Command entries are now queued, and only
      // drop commands follow.
      this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterTreatmentSystems_archived", "parentID", "parentAssetID", true, false));
      


      // Drops start only here, after every update; if a drop were queued ahead of its table's
      // update, that update would run against a table whose parentID column is already gone.
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Civil", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ElectricalComponants", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentSewerage", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentWater", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Lagoon", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Mechanical", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ParkInfrastructure", "parentID"));
      // DropColumn_Command takes just the table and column; it gets none of the extra arguments
      // the update calls pass.
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Pathways", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerageEquipmentAndCivil", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SeweragePumps", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerPlantAndEquipment", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatFacility", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatmentSystems", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StorageStructure", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Structures", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterEquipmentAndCivil", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterPlantAndEquipment", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterPumps", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatFacility", "parentID"));
      // Last live drop; each of the 20 live tables has now been given one update and one drop.
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatmentSystems", "parentID"));



      // Archived drops, same 20 tables and order as the archived updates above.
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Civil_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ElectricalComponants_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentSewerage_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("EquipmentWater_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Lagoon_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Mechanical_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("ParkInfrastructure_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Pathways_archived", "parentID"));
      // Like the live drops, each archived drop names only parentID, never parentAssetID, so the
      // target column is left in place.
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerageEquipmentAndCivil_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SeweragePumps_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerPlantAndEquipment_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatFacility_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("SewerTreatmentSystems_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("StorageStructure_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("Structures_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterEquipmentAndCivil_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterPlantAndEquipment_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterPumps_archived", "parentID"));
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatFacility_archived", "parentID"));
      // Final command of the patch; nothing is queued after the archived drops, and no combo-item
      // commands are added for parentAssetID.
      this.SqlQueryCommand.Add(PatchHelper.DropColumn_Command("WaterTreatmentSystems_archived", "parentID"));
      
    }
  }
}
