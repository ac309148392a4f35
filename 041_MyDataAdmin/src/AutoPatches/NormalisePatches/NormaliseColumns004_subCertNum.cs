/*
 * Queues column-value commands that bring three differently named source columns into one target,
 * subCertNum, across ten tables and their _archived copies. Footpaths, InfiltrationDevice and
 * Pathways read from subdivCertNum. Bridges, Drains, OpenDrains, Pits and Riverbanks read from
 * subdivisionNumber. Signs and StreetTrees read from subdivisionCertificateNumber. Unlike the
 * earlier NormaliseColumns patches, no combo-item command is queued for any table.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns004_subCertNum : SqlPatch
    {
        public override System.Guid ID
        {
            // Fixed identity literal, distinct from the other normalise patches.
            get { return new System.Guid("96e4918b-0a0b-41bb-8498-a3fb50486c8d"); }
        }

        public override String Description
        {
            get { return "Normalise Columns 4 - subCertNum"; }
        }

        public NormaliseColumns004_subCertNum()
        {
            // Explicitly false, matching the other patches in this group.
            IgnoreError = false;

            // Each pair is the live table followed by its _archived copy, with the same source and
            // target columns.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths", "subdivCertNum", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths_archived", "subdivCertNum", "subCertNum", true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths", "subdivCertNum", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Footpaths_archived", "subdivCertNum", "subCertNum", true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice", "subdivCertNum", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("InfiltrationDevice_archived", "subdivCertNum", "subCertNum", true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways", "subdivCertNum", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pathways_archived", "subdivCertNum", "subCertNum", true));

            // From here the source column changes to subdivisionNumber for five tables, while the
            // target stays subCertNum.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges", "subdivisionNumber", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Bridges_archived", "subdivisionNumber", "subCertNum", true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains", "subdivisionNumber", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Drains_archived", "subdivisionNumber", "subCertNum", true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains", "subdivisionNumber", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("OpenDrains_archived", "subdivisionNumber", "subCertNum", true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits", "subdivisionNumber", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "subdivisionNumber", "subCertNum", true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Riverbanks", "subdivisionNumber", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Riverbanks_archived", "subdivisionNumber", "subCertNum", true));

            // Signs and StreetTrees use the longest source name, subdivisionCertificateNumber; the
            // target is the same.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs", "subdivisionCertificateNumber", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Signs_archived", "subdivisionCertificateNumber", "subCertNum", true));

            // StreetTrees closes the list, so its archived command is the last entry queued.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetTrees", "subdivisionCertificateNumber", "subCertNum", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("StreetTrees_archived", "subdivisionCertificateNumber", "subCertNum", true));
        }
    }
}
