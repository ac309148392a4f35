/*
 * Defines a SqlPatch whose constructor fills its SqlQueryCommand list with one generated command
 * per column pair. Each pair takes a Bridges column whose name starts with subStructure and the
 * same name starting with subStr, first for the Bridges table and then for Bridges_archived. Every
 * command comes from PatchHelper.UpdateColumnValue_Command, given the table, the long name, the
 * short name and the same two flags, true then false. The ID and Description properties identify
 * the patch; no other state is kept, and all the work happens in the constructor, so the list is
 * complete as soon as an instance exists.
 */
using System;
using MyData.Components.Patch;
using MyData.Util;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly; it extends SqlPatch and overrides
    /// only ID and Description.
    /// </summary>
    class NormaliseColumns081BridgesSubStr : SqlPatch
    {
        /// <summary>
        /// Each read builds a new Guid from the same literal, so every instance and every run
        /// reports the identical ID.
        /// </summary>
        public override Guid ID { get { return new Guid("{5D38F55F-0B65-4D25-872B-43CA575A3E2D}"); } }
        /// <summary>
        /// Only human-readable text; which columns are paired is set by the argument lists below,
        /// not by this string.
        /// </summary>
        public override string Description { get { return "Normalise Columns 81 - Bridges: Shorten subStructure to subStr"; } }
        /// <summary>
        /// Adds every command to SqlQueryCommand in source order, so all main-table commands come
        /// before the archive-table ones and the list holds 55 entries once construction ends.
        /// </summary>
        public NormaliseColumns081BridgesSubStr()
        {
            // Set to false before any command is added; how a failing command is then handled is
            // decided by the SqlPatch base.
            this.IgnoreError = false;
            #region Normal Tables
            // The bare subStructure column is paired first; every later pair in both regions keeps
            // the part of the name after the prefix unchanged, e.g. subStructureCapex becomes
            // subStrCapex.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructure", "subStr", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureAcquisitionType", "subStrAcquisitionType", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureCapex", "subStrCapex", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureDateAcquisition", "subStrDateAcquisition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureDateBuilt", "subStrDateBuilt", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureFAClass", "subStrFAClass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureFairValue", "subStrFairValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureFairValueHierarchy", "subStrFairValueHierarchy", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureFar", "subStrFar", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureFASubclass", "subStrFASubclass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureHealthFactor", "subStrHealthFactor", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureHealthRange", "subStrHealthRange", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureMaterial", "subStrMaterial", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructurePattern", "subStrPattern", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureRaw", "subStrRaw", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureResidual", "subStrResidual", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureSPI", "subStrSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureUL", "subStrUL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureURR", "subStrURR", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureValDate", "subStrValDate", true, false));
            // The main table gets 21 pairs; it lacks the 13 archive-only columns such as AD, Age
            // and WDV that appear in the next region.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subStructureWIP", "subStrWIP", true, false));
            #endregion
            #region Archive Tables
            // Bridges_archived repeats all 21 main-table pairs and adds 13 more, for 34 commands
            // in this region and 55 in the whole patch.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructure", "subStr", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureAcquisitionType", "subStrAcquisitionType", true, false));
            // AD is the first archive-only column; like the others it keeps the casing of its
            // suffix, so subStructureAD maps to subStrAD.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureAD", "subStrAD", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureAge", "subStrAge", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureCapex", "subStrCapex", true, false));
            // Condition is archive-only; the main list has no subStructureCondition pair, so this
            // command concerns Bridges_archived alone.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureCondition", "subStrCondition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureDailyDep", "subStrDailyDep", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureDateAcquisition", "subStrDateAcquisition", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureDateBuilt", "subStrDateBuilt", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureEL", "subStrEL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureFAClass", "subStrFAClass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureFairValue", "subStrFairValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureFairValueHierarchy", "subStrFairValueHierarchy", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureFar", "subStrFar", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureFASubclass", "subStrFASubclass", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureHealthFactor", "subStrHealthFactor", true, false));
            // HealthIndex and HealthRaw appear only in the archive list, whereas HealthFactor and
            // HealthRange sit in both lists.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureHealthIndex", "subStrHealthIndex", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureHealthRange", "subStrHealthRange", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureHealthRaw", "subStrHealthRaw", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureMaterial", "subStrMaterial", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructurePattern", "subStrPattern", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureRaw", "subStrRaw", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureResidual", "subStrResidual", true, false));
            // ResidualValue follows Residual; both keep their suffix, giving subStrResidual and
            // subStrResidualValue.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureResidualValue", "subStrResidualValue", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureRUL", "subStrRUL", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureRV", "subStrRV", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureSPI", "subStrSPI", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureUL", "subStrUL", true, false));
            // Unit and UnitType, on this line and the next, are archive-only pairs as well.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureUnit", "subStrUnit", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureUnitType", "subStrUnitType", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureURR", "subStrURR", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureValDate", "subStrValDate", true, false));
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureWDV", "subStrWDV", true, false));
            // The last command added; its flags, like all the others, are true then false, so no
            // pair in this patch is treated differently.
            this.SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subStructureWIP", "subStrWIP", true, false));
            #endregion
        }
        
    }
}
