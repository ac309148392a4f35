/*
 * Queues commands for SealedRoads and SealedRoads_archived in the same form as the Bridges patch.
 * First comes a value move from constDate to constructionDate, then varchar type changes for three
 * columns. Each change is queued for the live table and then its archive.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns007_SealedRoads : SqlPatch
    {
        public override System.Guid ID
        {
            get { return new System.Guid("47b6e829-3c1f-4a09-ad27-cc8bc1518010"); }
        }

        public override String Description
        {
            get { return "Normalise Columns 7 - SealedRoads"; }
        }

        public NormaliseColumns007_SealedRoads()
        {
            IgnoreError = false;

            // This is the only column move, and no combo-item command is queued.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads", "constDate", "constructionDate", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "constDate", "constructionDate", true));

            // roadNumber is sized 254, the same as in Bridges.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "roadNumber", "varchar", 254, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_archived", "roadNumber", "varchar", 254, true));

            // legislationDemarcationDetails and raterComments get 8000, as in Bridges.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "legislationDemarcationDetails", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_archived", "legislationDemarcationDetails", "varchar", 8000, true));

            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads", "raterComments", "varchar", 8000, true));
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SealedRoads_archived", "raterComments", "varchar", 8000, true));
        }
    }
}
