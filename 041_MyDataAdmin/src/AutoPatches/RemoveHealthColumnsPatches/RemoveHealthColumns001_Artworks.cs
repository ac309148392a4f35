/*
 * Queues drop-column commands for twelve health range and factor fields on the Artworks table and
 * its archived table. One list of field names, taken from ArtworksInfo constants, drives two
 * ForEach passes: the first adds a command per field for ClassName, the second for
 * ArchivedClassName. As a result, all live-table commands sit ahead of all archived-table commands
 * on SqlQueryCommand.
 */
using MyData.Components.Patch;
using MyData.Data.Infos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MyData.Admin.AutoPatches.RemoveHealthColumnsPatches
{
    class RemoveHealthColumns001_Artworks : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("12eb6b3d-366c-46fc-8fcb-0cc8d7ac64d9"); }
        }

        public override string Description
        {
            get { return "Remove Health Columns from Artworks"; }
        }

        public RemoveHealthColumns001_Artworks()
            : base()
        {
            try
            {
                IgnoreError = false;

                // The list holds twelve entries, six ranges and six factors, so 24 commands are
                // added. Any name added here is dropped from both tables.
                List<string> columns = new List<string>() { ArtworksInfo.FIELD_OCIHealthRange, ArtworksInfo.FIELD_APIRange, ArtworksInfo.FIELD_ACIRange, ArtworksInfo.FIELD_ORIRange, ArtworksInfo.FIELD_artworkHealthRange, ArtworksInfo.FIELD_miscHealthRange, ArtworksInfo.FIELD_OCIHealthFactor, ArtworksInfo.FIELD_APIFactor, ArtworksInfo.FIELD_ACIFactor, ArtworksInfo.FIELD_ORIFactor, ArtworksInfo.FIELD_artworkHealthFactor, ArtworksInfo.FIELD_miscHealthFactor };
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(ArtworksInfo.ClassName, column));
                });
                columns.ForEach(delegate(String column)
                {
                    SqlQueryCommand.Add(PatchHelper.DropColumn_Command(ArtworksInfo.ArchivedClassName, column));
                });
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. Commands added before the failure stay on
                // SqlQueryCommand.
                Logger.Error(ex);
            }
        }

    }
}
