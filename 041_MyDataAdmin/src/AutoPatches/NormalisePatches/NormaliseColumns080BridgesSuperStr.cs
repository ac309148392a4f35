/*
 * Builds a Bridges patch whose constructor adds one column command per superStructure-prefixed
 * column, pairing each with the same suffix under a superStr prefix. Twenty-one calls cover
 * Bridges and thirty-four cover Bridges_archived. The archived list repeats every live pair and
 * adds thirteen more columns, so the two tables are not handled alike. Every call passes true as
 * its last argument, and no combo-item or scaling step is added.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns080BridgesSuperStr : SqlPatch
    {
        public override Guid ID
        {
            // The same Guid is produced on every read, because it is parsed from one fixed
            // literal.
            get { return new Guid("{30008068-FD43-4AD0-BF4E-5F49999CC1CE}"); }
        }

        public override string Description
        {
            get { return "Normalise Columns 80 - Bridges: Shorten superStructure to superStr"; }
        }

        public NormaliseColumns080BridgesSuperStr()
        {
            // Set to false before the fifty-five commands are added.
            IgnoreError = false;
            // The bare superStructure column is paired first, ahead of the longer names that begin
            // with the same text.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructure", "superStr", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureAcquisitionType", "superStrAcquisitionType", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureCapex", "superStrCapex", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureDateAcquisition", "superStrDateAcquisition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureDateBuilt", "superStrDateBuilt", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureFAClass", "superStrFAClass", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureFairValue", "superStrFairValue", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureFairValueHierarchy", "superStrFairValueHierarchy", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureFar", "superStrFar", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureFASubclass", "superStrFASubclass", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureHealthFactor", "superStrHealthFactor", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureHealthRange", "superStrHealthRange", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureMaterial", "superStrMaterial", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructurePattern", "superStrPattern", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureResidual", "superStrResidual", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureSPI", "superStrSPI", true));
            // Unlike its neighbours, this target uses the superStruct prefix rather than superStr,
            // and the archived list repeats that spelling.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureRaw", "superStructRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureUL", "superStrUL", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureURR", "superStrURR", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureValDate", "superStrValDate", true));
            // This ends the live-table list. A column added here that also exists in
            // Bridges_archived needs a matching line below to keep both lists in step.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "superStructureWIP", "superStrWIP", true));

            // The archived list keeps the live list's column order but also covers AD, Age,
            // DailyDep, EL, HealthIndex, HealthRaw, ResidualValue, RUL, RV, Condition, Unit,
            // UnitType and WDV. None of these has a live-table call.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructure", "superStr", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureAcquisitionType", "superStrAcquisitionType", true));
            // AD and Age, the first archived-only columns, sit between existing pairs rather than
            // at the end, so this list is not simply the live list plus extras.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureAD", "superStrAD", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureAge", "superStrAge", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureCapex", "superStrCapex", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureDailyDep", "superStrDailyDep", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureDateAcquisition", "superStrDateAcquisition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureDateBuilt", "superStrDateBuilt", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureEL", "superStrEL", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureFAClass", "superStrFAClass", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureFairValue", "superStrFairValue", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureFairValueHierarchy", "superStrFairValueHierarchy", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureFar", "superStrFar", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureFASubclass", "superStrFASubclass", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureHealthFactor", "superStrHealthFactor", true));
            // HealthIndex and HealthRaw sit beside HealthFactor and HealthRange, and only those
            // last two have live-table calls.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureHealthIndex", "superStrHealthIndex", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureHealthRange", "superStrHealthRange", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureHealthRaw", "superStrHealthRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureMaterial", "superStrMaterial", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructurePattern", "superStrPattern", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureResidual", "superStrResidual", true));
            // ResidualValue comes right after Residual. Each has its own call, to
            // superStrResidualValue and superStrResidual.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureResidualValue", "superStrResidualValue", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureRUL", "superStrRUL", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureRV", "superStrRV", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureSPI", "superStrSPI", true));
            // superStructureCondition is paired with superStructCondition, the second target with
            // the superStruct prefix, and it appears only for Bridges_archived.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureCondition", "superStructCondition", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureRaw", "superStructRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureUL", "superStrUL", true));
            // Unit and UnitType are archived-only columns, and Bridges itself gets no call for
            // them.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureUnit", "superStrUnit", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureUnitType", "superStrUnitType", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureURR", "superStrURR", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureValDate", "superStrValDate", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureWDV", "superStrWDV", true));
            // This is the last of the thirty-four archived calls. WIP is also the last live-table
            // pair, so both lists end on the same column.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "superStructureWIP", "superStrWIP", true));
        }
    }
}
