/*
 * Queues data fixes for the StreetLighting table and its StreetLighting_archived copy, to run as
 * one SqlPatch. The constructor does all the work. It first queues three column updates for each
 * table, built by PatchHelper from the table name and a pair of old and new column names. It then
 * has PatchHelper append combo-box item inserts for the live table only, by passing it the same
 * SqlQueryCommand list.
 */
using System;

using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    internal class NormaliseColumns032_StreetLighting : SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{B2F92713-D42A-40A5-B6E1-85F17D36A0CE}");
            }
        }

        public override string Description
        {
            get { return "Normalise Columns 32 - Street Lighting"; }
        }

        public NormaliseColumns032_StreetLighting()
        {
            // The error policy is set before any commands are queued; the Irrigation patch sets
            // this flag the other way.
            IgnoreError = true;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetLighting", "totalCondition", "mainSPI"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetLighting", "dimensionsQuantity", "mainUnit"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetLighting", "owner", "ownership"));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetLighting_archived", "totalCondition", "mainSPI"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetLighting_archived", "dimensionsQuantity", "mainUnit"));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetLighting_archived", "owner", "ownership"));

            // These helper calls receive the command list itself, so whatever they add comes after
            // the six column updates above.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "StreetLighting", "mainSPIMDCB", "*", "mainSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "StreetLighting", "totalConditionMDCB", "*", "totalCondition");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "StreetLighting", "ownershipMDCB", "*", "ownership");
            
        }

      

    }
}
