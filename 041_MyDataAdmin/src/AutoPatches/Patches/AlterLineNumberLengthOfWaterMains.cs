/*
 * Defines a patch that queues PatchHelper commands altering lineNumber in WaterMains and
 * WaterMains_archived to varchar, with 254 as the numeric argument.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterLineNumberLengthOfWaterMains : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("8896b7b6-f98a-4154-8614-07aae1be2cf7"); }
        }

        public override string Description
        {
            get { return "Alter Line Number length of Asset Water Mains from 10 to 254"; }
        }

        public AlterLineNumberLengthOfWaterMains()
        {
            IgnoreError = false;

            // The live and archived tables are altered with identical arguments, live first. The
            // table name is WaterMains even though the Description says Asset Water Mains.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains", "lineNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("WaterMains_archived", "lineNumber", "varchar", 254, true));
        }
    }
}
