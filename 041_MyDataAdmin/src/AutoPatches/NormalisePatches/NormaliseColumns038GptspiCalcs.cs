/*
 * Defines a SQL patch with a fixed Guid identity whose constructor builds its command list through
 * one shared helper call for the GPT table's pitCondRaw, pitCond and mainSPI columns.
 */
using System;
using MyData.Components.Patch;
using MyData.Admin;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns038GptspiCalcs : SqlPatch
    {
        public override Guid ID
        {
            // The same Guid value is returned on every call, so the patch keeps one stable
            // identity.
            get { return new Guid("{F519A244-E9DD-43CD-88C5-4411DA8DDDBD}"); }
        }

        public override string Description
        {
            get { return "Normalize Columns 38 - GPT SPI calculatons."; }
        }

        /// <summary>
        /// Normalise Columns 38 - GPT SPI calculatons.
        /// </summary>
        internal NormaliseColumns038GptspiCalcs()
        {
            IgnoreError = false;

            // The helper receives SqlQueryCommand itself, so the commands it builds become part of
            // this patch's list during construction.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "GPT", "pitCondRaw", "pitCond", "mainSPI", true);
        }
    }
}
