/*
 * Queues drop-column commands for thirty-six health range and factor fields of BuildingsInfo, on
 * the live Buildings table and its archived table. The field names are gathered into one list. The
 * list is walked by two ForEach calls, which append one DropColumn_Command result per name to
 * SqlQueryCommand. The first call targets ClassName and the second targets ArchivedClassName. This
 * order puts every live-table command ahead of every archived-table command.
 */
using MyData.Components.Patch;
using MyData.Data.Infos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns004_Buildings : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("c1133906-2dfd-47b4-80bd-e4489569d61b"); }
        }

        public override string Description
        {
            get { return "Remove Health Columns from Buildings"; }
        }

        public RemoveHealthColumns004_Buildings()
            : base()
        {
            try
            {
                IgnoreError = false;

                // The list has eighteen range fields followed by the eighteen matching factor
                // fields, so 36 names produce 72 commands. A name added or removed here changes
                // both tables.
                List<string> columns = new List<string>() { BuildingsInfo.FIELD_OCIHealthRange, BuildingsInfo.FIELD_floorHealthRange, BuildingsInfo.FIELD_envelopeHealthRange, BuildingsInfo.FIELD_fitoutsHealthRange, BuildingsInfo.FIELD_fitoutsIntHealthRange, BuildingsInfo.FIELD_roofHealthRange, BuildingsInfo.FIELD_servicesHealthRange, BuildingsInfo.FIELD_electricalHealthRange, BuildingsInfo.FIELD_fireHealthRange, BuildingsInfo.FIELD_transportHealthRange, BuildingsInfo.FIELD_securityHealthRange, BuildingsInfo.FIELD_hydraulicsHealthRange, BuildingsInfo.FIELD_otherHealthRange, BuildingsInfo.FIELD_siteInfHealthRange, BuildingsInfo.FIELD_siteServHealthRange, BuildingsInfo.FIELD_APIRange, BuildingsInfo.FIELD_ACIRange, BuildingsInfo.FIELD_ORIRange, BuildingsInfo.FIELD_OCIHealthFactor, BuildingsInfo.FIELD_floorHealthFactor, BuildingsInfo.FIELD_envelopeHealthFactor, BuildingsInfo.FIELD_fitoutsHealthFactor, BuildingsInfo.FIELD_fitoutsIntHealthFactor, BuildingsInfo.FIELD_roofHealthFactor, BuildingsInfo.FIELD_servicesHealthFactor, BuildingsInfo.FIELD_electricalHealthFactor, BuildingsInfo.FIELD_fireHealthFactor, BuildingsInfo.FIELD_transportHealthFactor, BuildingsInfo.FIELD_securityHealthFactor, BuildingsInfo.FIELD_hydraulicsHealthFactor, BuildingsInfo.FIELD_otherHealthFactor, BuildingsInfo.FIELD_siteInfHealthFactor, BuildingsInfo.FIELD_siteServHealthFactor, BuildingsInfo.FIELD_APIFactor, BuildingsInfo.FIELD_ACIFactor, BuildingsInfo.FIELD_ORIFactor };
                // Each iteration adds exactly one command, so the live-table commands appear in
                // the same order as the list.
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsInfo.ClassName, column));
                });
                // This repeats over the same list for the archived table, so its dropped columns
                // always match the live table's.
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsInfo.ArchivedClassName, column));
                });
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown. Commands added before the failure stay
                // queued, and the rest are never added.
                Logger.Error(ex);
            }
        }

    }
}
