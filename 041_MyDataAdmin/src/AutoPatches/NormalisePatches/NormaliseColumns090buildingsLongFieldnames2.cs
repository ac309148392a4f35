using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Upgrade step that shortens the siteServices field-name prefix to siteServ in Buildings and
    /// Buildings_archived. It follows the same layout as the siteInfrastructure step: current-table
    /// renames with their drop-down inserts, then the archived renames.
    /// </summary>
    internal class NormaliseColumns090buildingsLongFieldnames2 : MyData.Components.Patch.SqlPatch
    {
        /// <summary>
        /// Identifies this step. The string is a constant, so every read returns an equal Guid. It
        /// must stay distinct from the Guids of the sibling steps.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{2C6A0152-0066-44E2-916D-761627E1E8B7}"); }
        }

        /// <summary>
        /// Text shown for this step. Nothing in this class reads it.
        /// </summary>
        public override string Description
        {
            get { return "Normalise Columns 89 - Buildings migrate siteServices to siteServ"; }
        }

        /// <summary>
        /// Queues all renames in a fixed order. Each drop-down insert comes right after the rename
        /// of its own field.
        /// </summary>
        public NormaliseColumns090buildingsLongFieldnames2()
        {
            // Set before any command is queued. It is left false for this step.
            IgnoreError = false;

            // Modified for: [Buildings]
            // Old value: siteServicesAcquisitionType
            // New value: siteServAcquisitionType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesAcquisitionType", "siteServAcquisitionType", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesCapex
            // New value: siteServCapex
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesCapex", "siteServCapex", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesDateAcquisition
            // New value: siteServDateAcquisition
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesDateAcquisition", "siteServDateAcquisition", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesDateBuilt
            // New value: siteServDateBuilt
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesDateBuilt", "siteServDateBuilt", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesFAClass
            // New value: siteServFAClass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesFAClass", "siteServFAClass", true, false));
            // Uses the new name siteServFAClass, so it has to follow the FAClass rename above. The
            // call appends to SqlQueryCommand directly.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "siteServFAClassMDCB", "*", "siteServFAClass");
            
            // Modified for: [Buildings]
            // Old value: siteServicesFairValue
            // New value: siteServFairValue
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesFairValue", "siteServFairValue", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesFairValueHierarchy
            // New value: siteServFairValueHierarchy
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesFairValueHierarchy", "siteServFairValueHierarchy", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesFar
            // New value: siteServFar
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesFar", "siteServFar", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesFASubclass
            // New value: siteServFASubclass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesFASubclass", "siteServFASubclass", true, false));
            // Uses the new name siteServFASubclass, so it has to follow the FASubclass rename.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "siteServFASubclassMDCB", "*", "siteServFASubclass");
            
            // Modified for: [Buildings]
            // Old value: siteServicesHealthFactor
            // New value: siteServHealthFactor
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesHealthFactor", "siteServHealthFactor", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesHealthRange
            // New value: siteServHealthRange
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesHealthRange", "siteServHealthRange", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesPattern
            // New value: siteServPattern
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesPattern", "siteServPattern", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesResidual
            // New value: siteServResidual
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesResidual", "siteServResidual", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesSPI
            // New value: siteServSPI
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesSPI", "siteServSPI", true, false));
            // Uses the new name siteServSPI, so it has to follow the SPI rename. No list inserts
            // are queued for Buildings_archived.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "siteServSPIMDCB", "*", "siteServSPI");
            
            // Modified for: [Buildings]
            // Old value: siteServicesUL
            // New value: siteServUL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesUL", "siteServUL", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesUnit
            // New value: siteServUnit
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesUnit", "siteServUnit", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesUnitType
            // New value: siteServUnitType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesUnitType", "siteServUnitType", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesURR
            // New value: siteServURR
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesURR", "siteServURR", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesValDate
            // New value: siteServValDate
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesValDate", "siteServValDate", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteServicesWIP
            // New value: siteServWIP
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteServicesWIP", "siteServWIP", true, false));

            #region Archived data

            // Modified for: [Buildings_archived]
            // Old value: siteServicesAcquisitionType
            // New value: siteServAcquisitionType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesAcquisitionType", "siteServAcquisitionType", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesAD
            // New value: siteServAD
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesAD", "siteServAD", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesAge
            // New value: siteServAge
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesAge", "siteServAge", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesCapex
            // New value: siteServCapex
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesCapex", "siteServCapex", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesCondition
            // New value: siteServCondition
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesCondition", "siteServCondition", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesDailyDep
            // New value: siteServDailyDep
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesDailyDep", "siteServDailyDep", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesDateAcquisition
            // New value: siteServDateAcquisition
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesDateAcquisition", "siteServDateAcquisition", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesDateBuilt
            // New value: siteServDateBuilt
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesDateBuilt", "siteServDateBuilt", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesEL
            // New value: siteServEL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesEL", "siteServEL", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesFAClass
            // New value: siteServFAClass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesFAClass", "siteServFAClass", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesFairValue
            // New value: siteServFairValue
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesFairValue", "siteServFairValue", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesFairValueHierarchy
            // New value: siteServFairValueHierarchy
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesFairValueHierarchy", "siteServFairValueHierarchy", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesFar
            // New value: siteServFar
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesFar", "siteServFar", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesFASubclass
            // New value: siteServFASubclass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesFASubclass", "siteServFASubclass", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesHealthFactor
            // New value: siteServHealthFactor
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesHealthFactor", "siteServHealthFactor", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesHealthIndex
            // New value: siteServHealthIndex
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesHealthIndex", "siteServHealthIndex", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesHealthRange
            // New value: siteServHealthRange
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesHealthRange", "siteServHealthRange", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesHealthRaw
            // New value: siteServHealthRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesHealthRaw", "siteServHealthRaw", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesPattern
            // New value: siteServPattern
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesPattern", "siteServPattern", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesResidual
            // New value: siteServResidual
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesResidual", "siteServResidual", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesResidualValue
            // New value: siteServResidualValue
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesResidualValue", "siteServResidualValue", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesRUL
            // New value: siteServRUL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesRUL", "siteServRUL", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesRV
            // New value: siteServRV
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesRV", "siteServRV", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesSPI
            // New value: siteServSPI
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesSPI", "siteServSPI", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesUL
            // New value: siteServUL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesUL", "siteServUL", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesUnit
            // New value: siteServUnit
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesUnit", "siteServUnit", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesUnitType
            // New value: siteServUnitType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesUnitType", "siteServUnitType", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesURR
            // New value: siteServURR
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesURR", "siteServURR", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesValDate
            // New value: siteServValDate
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesValDate", "siteServValDate", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesWDV
            // New value: siteServWDV
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesWDV", "siteServWDV", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteServicesWIP
            // New value: siteServWIP
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteServicesWIP", "siteServWIP", true, false));

            #endregion //Archived data
        }
    }
}
