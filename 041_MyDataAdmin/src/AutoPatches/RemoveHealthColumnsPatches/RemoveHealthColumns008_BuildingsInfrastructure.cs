/*
 * Queues drop-column commands for thirty-six health range and factor fields of
 * BuildingsInfrastructureInfo, on the live table and on its archived table. All the field names go
 * into one list, which two ForEach calls walk in turn. The first call appends a DropColumn_Command
 * result per name for ClassName, and the second does the same for ArchivedClassName. Every
 * live-table command therefore lands on SqlQueryCommand before any archived-table command. The
 * field set is the same as in the Buildings patch, but the names are read from
 * BuildingsInfrastructureInfo.
 */
using MyData.Components.Patch;
using MyData.Data.Infos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns008_BuildingsInfrastructure : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("6fb88533-b38e-4d53-bc1f-f777079458a4"); }
        }

        public override string Description
        {
            get { return "Remove Health Columns from BuildingsInfrastructure"; }
        }

        public RemoveHealthColumns008_BuildingsInfrastructure()
            : base()
        {
            try
            {
                IgnoreError = false;

                // The list has eighteen range fields, from OCIHealthRange through ORIRange,
                // followed by their eighteen factor counterparts in the same order. That gives 36
                // names and 72 commands across both tables. Entries must stay paired if the list
                // is edited.
                List<string> columns = new List<string>() { BuildingsInfrastructureInfo.FIELD_OCIHealthRange, BuildingsInfrastructureInfo.FIELD_floorHealthRange, BuildingsInfrastructureInfo.FIELD_envelopeHealthRange, BuildingsInfrastructureInfo.FIELD_fitoutsHealthRange, BuildingsInfrastructureInfo.FIELD_fitoutsIntHealthRange, BuildingsInfrastructureInfo.FIELD_roofHealthRange, BuildingsInfrastructureInfo.FIELD_servicesHealthRange, BuildingsInfrastructureInfo.FIELD_electricalHealthRange, BuildingsInfrastructureInfo.FIELD_fireHealthRange, BuildingsInfrastructureInfo.FIELD_transportHealthRange, BuildingsInfrastructureInfo.FIELD_securityHealthRange, BuildingsInfrastructureInfo.FIELD_hydraulicsHealthRange, BuildingsInfrastructureInfo.FIELD_otherHealthRange, BuildingsInfrastructureInfo.FIELD_siteInfHealthRange, BuildingsInfrastructureInfo.FIELD_siteServHealthRange, BuildingsInfrastructureInfo.FIELD_APIRange, BuildingsInfrastructureInfo.FIELD_ACIRange, BuildingsInfrastructureInfo.FIELD_ORIRange, BuildingsInfrastructureInfo.FIELD_OCIHealthFactor, BuildingsInfrastructureInfo.FIELD_floorHealthFactor, BuildingsInfrastructureInfo.FIELD_envelopeHealthFactor, BuildingsInfrastructureInfo.FIELD_fitoutsHealthFactor, BuildingsInfrastructureInfo.FIELD_fitoutsIntHealthFactor, BuildingsInfrastructureInfo.FIELD_roofHealthFactor, BuildingsInfrastructureInfo.FIELD_servicesHealthFactor, BuildingsInfrastructureInfo.FIELD_electricalHealthFactor, BuildingsInfrastructureInfo.FIELD_fireHealthFactor, BuildingsInfrastructureInfo.FIELD_transportHealthFactor, BuildingsInfrastructureInfo.FIELD_securityHealthFactor, BuildingsInfrastructureInfo.FIELD_hydraulicsHealthFactor, BuildingsInfrastructureInfo.FIELD_otherHealthFactor, BuildingsInfrastructureInfo.FIELD_siteInfHealthFactor, BuildingsInfrastructureInfo.FIELD_siteServHealthFactor, BuildingsInfrastructureInfo.FIELD_APIFactor, BuildingsInfrastructureInfo.FIELD_ACIFactor, BuildingsInfrastructureInfo.FIELD_ORIFactor };
                // Each name yields one command against the live table, and the commands are added
                // in list order.
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsInfrastructureInfo.ClassName, column));
                });
                // The second pass runs over the identical list, so the archived table always loses
                // the same 36 columns as the live table.
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(BuildingsInfrastructureInfo.ArchivedClassName, column));
                });
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so construction completes. Commands
                // appended before the failure remain, and the rest are not added.
                Logger.Error(ex);
            }
        }

    }
}
