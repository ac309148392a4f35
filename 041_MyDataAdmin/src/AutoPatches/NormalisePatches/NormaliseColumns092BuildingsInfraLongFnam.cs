using System;
using MyData.Admin.AutoPatches.NormalisePatches;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Upgrade step that shortens the fitoutsInternal prefix to fitoutsInt in
    /// BuildingsInfrastructure and its archived table. Unlike the Buildings steps, the current
    /// table here also renames the Type field. The archived table adds AD, Age, DailyDep, EL,
    /// ResidualValue, RUL, RV and WDV.
    /// </summary>
    internal class NormaliseColumns092BuildingsInfraLongFnam : MyData.Components.Patch.SqlPatch
    {
        /// <summary>
        /// Identifies this step. The string is a constant, so every read returns an equal Guid. It
        /// must not be shared with another step.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{09A471EC-8A7C-401F-A6AB-C1E5A29214C6}"); }
        }

        /// <summary>
        /// Text shown for this step. Nothing in this class reads it.
        /// </summary>
        public override string Description
        {
            get { return "Normalise Columns 90 - Buildings Infrastructure migrate fitoutsInternal to fitoutsInt"; }
        }

        /// <summary>
        /// Queues the renames for the current table first and the archived table second. Each
        /// drop-down insert comes directly after its field's rename.
        /// </summary>
        public NormaliseColumns092BuildingsInfraLongFnam()
        {
            // Set before any command is queued. It is left false for this step.
            IgnoreError = false;
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalAcquisitionType
            // New value: fitoutsIntAcquisitionType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalAcquisitionType", "fitoutsIntAcquisitionType", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalCapex
            // New value: fitoutsIntCapex
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalCapex", "fitoutsIntCapex", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalDateAcquisition
            // New value: fitoutsIntDateAcquisition
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalDateAcquisition", "fitoutsIntDateAcquisition", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalDateBuilt
            // New value: fitoutsIntDateBuilt
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalDateBuilt", "fitoutsIntDateBuilt", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalFAClass
            // New value: fitoutsIntFAClass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalFAClass", "fitoutsIntFAClass", true, false));
            // Uses the new name fitoutsIntFAClass, so it must stay below the FAClass rename. It
            // appends to SqlQueryCommand in place.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BuildingsInfrastructure", "fitoutsIntFAClassMDCB", "*", "fitoutsIntFAClass");
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalFairValue
            // New value: fitoutsIntFairValue
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalFairValue", "fitoutsIntFairValue", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalFairValueHierarchy
            // New value: fitoutsIntFairValueHierarchy
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalFairValueHierarchy", "fitoutsIntFairValueHierarchy", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalFar
            // New value: fitoutsIntFar
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalFar", "fitoutsIntFar", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalFASubclass
            // New value: fitoutsIntFASubclass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalFASubclass", "fitoutsIntFASubclass", true, false));
            // Uses the new name fitoutsIntFASubclass, so it must stay below the FASubclass rename.
            // This step queues no SPI insert and no archived-table inserts.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BuildingsInfrastructure", "fitoutsIntFASubclassMDCB", "*", "fitoutsIntFASubclass");
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalPattern
            // New value: fitoutsIntPattern
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalPattern", "fitoutsIntPattern", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalResidual
            // New value: fitoutsIntResidual
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalResidual", "fitoutsIntResidual", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalType
            // New value: fitoutsIntType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalType", "fitoutsIntType", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalUL
            // New value: fitoutsIntUL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalUL", "fitoutsIntUL", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalURR
            // New value: fitoutsIntURR
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalURR", "fitoutsIntURR", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalValDate
            // New value: fitoutsIntValDate
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalValDate", "fitoutsIntValDate", true, false));
            
            // Modified for: [BuildingsInfrastructure]
            // Old value: fitoutsInternalWIP
            // New value: fitoutsIntWIP
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure", "fitoutsInternalWIP", "fitoutsIntWIP", true, false));

            #region Archived data
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalAcquisitionType
            // New value: fitoutsIntAcquisitionType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalAcquisitionType", "fitoutsIntAcquisitionType", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalAD
            // New value: fitoutsIntAD
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalAD", "fitoutsIntAD", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalAge
            // New value: fitoutsIntAge
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalAge", "fitoutsIntAge", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalCapex
            // New value: fitoutsIntCapex
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalCapex", "fitoutsIntCapex", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalDailyDep
            // New value: fitoutsIntDailyDep
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalDailyDep", "fitoutsIntDailyDep", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalDateAcquisition
            // New value: fitoutsIntDateAcquisition
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalDateAcquisition", "fitoutsIntDateAcquisition", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalDateBuilt
            // New value: fitoutsIntDateBuilt
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalDateBuilt", "fitoutsIntDateBuilt", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalEL
            // New value: fitoutsIntEL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalEL", "fitoutsIntEL", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalFAClass
            // New value: fitoutsIntFAClass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalFAClass", "fitoutsIntFAClass", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalFairValue
            // New value: fitoutsIntFairValue
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalFairValue", "fitoutsIntFairValue", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalFairValueHierarchy
            // New value: fitoutsIntFairValueHierarchy
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalFairValueHierarchy", "fitoutsIntFairValueHierarchy", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalFar
            // New value: fitoutsIntFar
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalFar", "fitoutsIntFar", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalFASubclass
            // New value: fitoutsIntFASubclass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalFASubclass", "fitoutsIntFASubclass", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalPattern
            // New value: fitoutsIntPattern
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalPattern", "fitoutsIntPattern", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalResidual
            // New value: fitoutsIntResidual
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalResidual", "fitoutsIntResidual", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalResidualValue
            // New value: fitoutsIntResidualValue
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalResidualValue", "fitoutsIntResidualValue", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalRUL
            // New value: fitoutsIntRUL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalRUL", "fitoutsIntRUL", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalRV
            // New value: fitoutsIntRV
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalRV", "fitoutsIntRV", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalType
            // New value: fitoutsIntType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalType", "fitoutsIntType", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalUL
            // New value: fitoutsIntUL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalUL", "fitoutsIntUL", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalURR
            // New value: fitoutsIntURR
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalURR", "fitoutsIntURR", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalValDate
            // New value: fitoutsIntValDate
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalValDate", "fitoutsIntValDate", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalWDV
            // New value: fitoutsIntWDV
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalWDV", "fitoutsIntWDV", true, false));
            
            // Modified for: [BuildingsInfrastructure_archived]
            // Old value: fitoutsInternalWIP
            // New value: fitoutsIntWIP
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("BuildingsInfrastructure_archived", "fitoutsInternalWIP", "fitoutsIntWIP", true, false));

            #endregion //Archived data
        }
    }
}
