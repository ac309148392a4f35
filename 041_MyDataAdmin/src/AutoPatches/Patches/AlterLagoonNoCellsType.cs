/*
 * Defines a patch that queues PatchHelper string-to-int conversion commands for the noCells column
 * of Lagoon and Lagoon_archived.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterLagoonNoCellsType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("12A5DB64-5944-48CE-9DE8-9FA603F8CFF3"); }
        }

        public override string Description
        {
            get { return "Alter Lagoon category column noCells from string to int"; }
        }

        public AlterLagoonNoCellsType()
        {
            IgnoreError = false;

            // The live table comes first and the archived table second. Both calls pass true as
            // the flag.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("Lagoon", "noCells", true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeFromStringToIntCommand("Lagoon_archived", "noCells", true));
        }
    }
}
