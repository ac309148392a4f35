/*
 * Defines a SqlPatch whose constructor fills the inherited SqlQueryCommand collection with forty
 * commands, each built by PatchHelper.UpdateColumnValue_Command from a table name and two column
 * names. The first twenty cover live tables, and the next twenty cover the matching tables with an
 * _archived suffix, using the same column pairs. The pairs fall into five groups: actionYear or
 * proposedYear to actionProposedYear, mechanic to rater, constDate to constructionDate, planNum to
 * planNumber, and propertyPlanNum to planNumber. All work happens in the constructor, which only
 * adds to the collection.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// The class is not public, so only code in this assembly can name it directly. Its only state
    /// is what the constructor puts into the inherited members.
    /// </summary>
    class NormaliseColumns022_PlanNumber_constDate : SqlPatch
    {
        /// <summary>
        /// A new Guid is built from a constant string on every read, so each read gives an equal
        /// value. Editing the string would give this patch a different identity.
        /// </summary>
        public override Guid ID => new Guid("{5C68104C-B6EE-4CF7-9244-868A4BFCF744}");

        public override string Description => "Normalise Columns 22 - PLan Number, Const date";

        public NormaliseColumns022_PlanNumber_constDate()
        {
            // The flag is set on the inherited patch state in the constructor, so it is already in
            // place for every command queued below.
            IgnoreError = true;

            // Each call passes the table first, then the old column, then the normalised name. For
            // example, the first two tables map different old names, actionYear and proposedYear,
            // to the same actionProposedYear.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BusStop","actionYear","actionProposedYear"));            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths","proposedYear","actionProposedYear"));            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Fleet","mechanic","rater"));            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("FleetPlantAndEquipment","mechanic","rater"));            
            // Five tables share the constDate to constructionDate pair, and commands are added in
            // the order listed.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks","constDate","constructionDate"));                     
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs","constDate","constructionDate"));               
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits","constDate","constructionDate"));                   
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS","constDate","constructionDate"));                          
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("UnsealedRoads","constDate","constructionDate"));                         
            // Ten tables map planNum to planNumber. The archived block below repeats this order,
            // so the two halves can be compared line by line.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Civil","planNum","planNumber"));                              
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ElectricalComponants","planNum","planNumber"));                                
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land","planNum","planNumber"));                            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Mechanical","planNum","planNumber"));                               
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MunicipalHeritage","planNum","planNumber"));                                   
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageEquipmentAndCivil","planNum","planNumber"));                                       
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SeweragePumps","planNum","planNumber"));                                 
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StorageStructure","planNum","planNumber"));                                 
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Structures","planNum","planNumber"));                            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterEquipmentAndCivil","planNum","planNumber"));                                
            // BuildingsInfrastructure is the one table whose source column is propertyPlanNum, yet
            // it targets the same planNumber column as the ten tables above.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure","propertyPlanNum","planNumber"));                

            // The archive tables mirror the live tables with an _archived suffix and must get the
            // same mappings, or archived rows would keep values only in the old columns.
            // BuildingsInfrastructure_archived uses propertyPlanNum as its old column, like the live table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived","propertyPlanNum","planNumber"));
            // From here the archived entries follow the live order, with the _archived suffix
            // added to each table name. A live mapping added above without a matching line here
            // would leave the two lists out of step.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BusStop_archived","actionYear","actionProposedYear"));            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths_archived","proposedYear","actionProposedYear"));            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Fleet_archived","mechanic","rater"));            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("FleetPlantAndEquipment_archived","mechanic","rater"));            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("CarParks_archived","constDate","constructionDate"));                     
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Kerbs_archived","constDate","constructionDate"));               
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("KerbsAndPits_archived","constDate","constructionDate"));                   
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoadsIRIS_archived","constDate","constructionDate"));                          
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("UnsealedRoads_archived","constDate","constructionDate"));                         
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Civil_archived","planNum","planNumber"));                              
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("ElectricalComponants_archived","planNum","planNumber"));                                
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Land_archived","planNum","planNumber"));                            
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Mechanical_archived","planNum","planNumber"));                               
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("MunicipalHeritage_archived","planNum","planNumber"));                                   
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SewerageEquipmentAndCivil_archived","planNum","planNumber"));                                       
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SeweragePumps_archived","planNum","planNumber"));                                 
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StorageStructure_archived","planNum","planNumber"));                                 
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Structures_archived","planNum","planNumber"));                            
            // This is the last of the forty commands: twenty live tables plus twenty archived
            // ones.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterEquipmentAndCivil_archived","planNum","planNumber"));                         
        }


    }
}
