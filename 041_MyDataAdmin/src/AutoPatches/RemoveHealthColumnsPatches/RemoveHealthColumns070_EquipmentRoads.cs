/*
 * Adds a PatchHelper.DropColumn_Command result for each of sixteen columns on EquipmentRoads, then
 * on EquipmentRoads_archived, 32 commands in all. Besides the OCI, API, ACI and ORI columns, the
 * list has mainHealth, kerbHealth, apronHealth and infillHealth pairs. The constructor builds
 * everything, and ID and Description are constants.
 */
using System;
using System.Collections.Generic;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    /// <summary>
    /// Internal by default, as no access modifier is given.
    /// </summary>
    class RemoveHealthColumns070_EquipmentRoads : SqlPatch
    {
        public override System.Guid ID
        {
            get
            {
                // Bare 32-hex-digit Guid. Every get returns an equal value.
                return new Guid("49351eeba9284435b344cc521dcbde49");
            }
        }

        public override string Description
        {
            get
            {
                return "Remove Health Columns from EquipmentRoads";
            }
        }

        public RemoveHealthColumns070_EquipmentRoads()
        {
            IgnoreError = false;
            try
            {
                // Eight Range names then eight Factor names, with the prefixes in the same order
                // in both halves.
                var healthColumns = new List<string>
                {
                    "OCIHealthRange",
                    "APIRange",
                    "ACIRange",
                    "ORIRange",
                    "mainHealthRange",
                    "kerbHealthRange",
                    "apronHealthRange",
                    "infillHealthRange",
                    "OCIHealthFactor",
                    "APIFactor",
                    "ACIFactor",
                    "ORIFactor",
                    "mainHealthFactor",
                    "kerbHealthFactor",
                    "apronHealthFactor",
                    "infillHealthFactor"
                };

                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("EquipmentRoads", column))));
                // Reuses the list for the archived table, adding commands 17 to 32 after the
                // live-table ones.
                healthColumns.ForEach(column => SqlQueryCommand.Add((PatchHelper.DropColumn_Command("EquipmentRoads_archived", column))));
            }
            catch (System.Exception e)
            {
                // Any exception is logged rather than rethrown, so construction always finishes.
                Logger.Error(e);
            }

        }
    }
}
