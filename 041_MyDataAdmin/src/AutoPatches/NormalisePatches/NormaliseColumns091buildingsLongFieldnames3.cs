using System;
using MyData.Admin.AutoPatches.NormalisePatches;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Upgrade step that shortens the siteInfrastructure field-name prefix to siteInf in the
    /// Buildings table and then in Buildings_archived. Its constructor only queues commands into
    /// SqlQueryCommand and runs nothing itself. The order of the queue is the order set out below.
    /// </summary>
    internal class NormaliseColumns091buildingsLongFieldnames3 : MyData.Components.Patch.SqlPatch
    {
        /// <summary>
        /// Identifies this step. The string is a constant, so every read returns an equal Guid.
        /// Keep it unchanged and distinct from the Guids of the other steps in this folder.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{B19A28A2-E759-4DE9-9048-93DF091BEDE9}"); }
        }

        /// <summary>
        /// Text shown for this step. Nothing in this class reads it, so it has no effect on the
        /// queued commands.
        /// </summary>
        public override string Description
        {
            get { return "Normalise Columns 91 - Buildings migrate siteInfrastructure to siteInf"; }
        }

        /// <summary>
        /// Queues one rename command per field, current table first and archived table second. The
        /// archived list is longer than the current one (it adds AD, Age, Condition, DailyDep, EL,
        /// HealthIndex, HealthRaw, ResidualValue, RUL, RV and WDV), so the two lists are not meant
        /// to mirror each other.
        /// </summary>
        public NormaliseColumns091buildingsLongFieldnames3()
        {
            // Set here in the constructor, before any command is queued. It is left false for this
            // step.
            IgnoreError = false;

            // Modified for: [Buildings]
            // Old value: siteInfrastructureAcquisitionType
            // New value: siteInfAcquisitionType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureAcquisitionType", "siteInfAcquisitionType", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureCapex
            // New value: siteInfCapex
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureCapex", "siteInfCapex", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureDateAcquisition
            // New value: siteInfDateAcquisition
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureDateAcquisition", "siteInfDateAcquisition", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureDateBuilt
            // New value: siteInfDateBuilt
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureDateBuilt", "siteInfDateBuilt", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureFAClass
            // New value: siteInfFAClass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureFAClass", "siteInfFAClass", true, false));
            // Queued straight after the FAClass rename because it names the new field
            // siteInfFAClass. Moving it above that rename would make it refer to the field before
            // it carries that name. It receives SqlQueryCommand itself rather than returning a
            // command, so it adds to the same queue in place.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "siteInfFAClassMDCB", "*", "siteInfFAClass");
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureFairValue
            // New value: siteInfFairValue
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureFairValue", "siteInfFairValue", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureFairValueHierarchy
            // New value: siteInfFairValueHierarchy
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureFairValueHierarchy", "siteInfFairValueHierarchy", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureFar
            // New value: siteInfFar
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureFar", "siteInfFar", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureFASubclass
            // New value: siteInfFASubclass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureFASubclass", "siteInfFASubclass", true, false));
            // Same pattern for the FASubclass drop-down. It must stay below the FASubclass rename,
            // since it uses the new name siteInfFASubclass.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "siteInfFASubclassMDCB", "*", "siteInfFASubclass");
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureHealthFactor
            // New value: siteInfHealthFactor
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureHealthFactor", "siteInfHealthFactor", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureHealthRange
            // New value: siteInfHealthRange
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureHealthRange", "siteInfHealthRange", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructurePattern
            // New value: siteInfPattern
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructurePattern", "siteInfPattern", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureResidual
            // New value: siteInfResidual
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureResidual", "siteInfResidual", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureSPI
            // New value: siteInfSPI
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureSPI", "siteInfSPI", true, false));
            // Same pattern for the SPI drop-down. It must stay below the SPI rename, since it uses
            // siteInfSPI. Only FAClass, FASubclass and SPI get list choices inserted. No such call
            // is made for the archived table.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "siteInfSPIMDCB", "*", "siteInfSPI");
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureUL
            // New value: siteInfUL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureUL", "siteInfUL", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureUnit
            // New value: siteInfUnit
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureUnit", "siteInfUnit", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureUnitType
            // New value: siteInfUnitType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureUnitType", "siteInfUnitType", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureURR
            // New value: siteInfURR
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureURR", "siteInfURR", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureValDate
            // New value: siteInfValDate
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureValDate", "siteInfValDate", true, false));
            
            // Modified for: [Buildings]
            // Old value: siteInfrastructureWIP
            // New value: siteInfWIP
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings", "siteInfrastructureWIP", "siteInfWIP", true, false));

            #region Archived data

            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureAcquisitionType
            // New value: siteInfAcquisitionType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureAcquisitionType", "siteInfAcquisitionType", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureAD
            // New value: siteInfAD
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureAD", "siteInfAD", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureAge
            // New value: siteInfAge
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureAge", "siteInfAge", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureCapex
            // New value: siteInfCapex
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureCapex", "siteInfCapex", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureCondition
            // New value: siteInfCondition
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureCondition", "siteInfCondition", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureDailyDep
            // New value: siteInfDailyDep
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureDailyDep", "siteInfDailyDep", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureDateAcquisition
            // New value: siteInfDateAcquisition
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureDateAcquisition", "siteInfDateAcquisition", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureDateBuilt
            // New value: siteInfDateBuilt
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureDateBuilt", "siteInfDateBuilt", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureEL
            // New value: siteInfEL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureEL", "siteInfEL", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureFAClass
            // New value: siteInfFAClass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureFAClass", "siteInfFAClass", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureFairValue
            // New value: siteInfFairValue
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureFairValue", "siteInfFairValue", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureFairValueHierarchy
            // New value: siteInfFairValueHierarchy
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureFairValueHierarchy", "siteInfFairValueHierarchy", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureFar
            // New value: siteInfFar
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureFar", "siteInfFar", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureFASubclass
            // New value: siteInfFASubclass
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureFASubclass", "siteInfFASubclass", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureHealthFactor
            // New value: siteInfHealthFactor
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureHealthFactor", "siteInfHealthFactor", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureHealthIndex
            // New value: siteInfHealthIndex
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureHealthIndex", "siteInfHealthIndex", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureHealthRange
            // New value: siteInfHealthRange
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureHealthRange", "siteInfHealthRange", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureHealthRaw
            // New value: siteInfHealthRaw
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureHealthRaw", "siteInfHealthRaw", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructurePattern
            // New value: siteInfPattern
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructurePattern", "siteInfPattern", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureResidual
            // New value: siteInfResidual
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureResidual", "siteInfResidual", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureResidualValue
            // New value: siteInfResidualValue
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureResidualValue", "siteInfResidualValue", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureRUL
            // New value: siteInfRUL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureRUL", "siteInfRUL", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureRV
            // New value: siteInfRV
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureRV", "siteInfRV", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureSPI
            // New value: siteInfSPI
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureSPI", "siteInfSPI", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureUL
            // New value: siteInfUL
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureUL", "siteInfUL", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureUnit
            // New value: siteInfUnit
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureUnit", "siteInfUnit", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureUnitType
            // New value: siteInfUnitType
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureUnitType", "siteInfUnitType", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureURR
            // New value: siteInfURR
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureURR", "siteInfURR", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureValDate
            // New value: siteInfValDate
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureValDate", "siteInfValDate", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureWDV
            // New value: siteInfWDV
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureWDV", "siteInfWDV", true, false));
            
            // Modified for: [Buildings_archived]
            // Old value: siteInfrastructureWIP
            // New value: siteInfWIP
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Buildings_archived", "siteInfrastructureWIP", "siteInfWIP", true, false));

            #endregion //Archived data
        }
    }
}
