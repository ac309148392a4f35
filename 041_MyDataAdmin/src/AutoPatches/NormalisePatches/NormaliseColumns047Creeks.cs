/*
 * Queues Creeks and Creeks_archived column pairings that move legacy size columns into the
 * dimensions set and risk factor columns into the overall risk index set. It then hands the risk
 * factor collection over through MigrateScaling. Every pairing except riskfactor with
 * overallRiskIndex is applied to both tables.
 */
using System;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.NormalisePatches
{
    class NormaliseColumns047Creeks: SqlPatch
    {
        public override Guid ID
        {
            get
            {
                return new Guid("{190204A2-9ABD-4288-909D-9F7969E79105}");
            }
        }

        public override string Description
        {
            get
            {
                return "Normalise Columns 47 - Creeks";
            }
        }

        public NormaliseColumns047Creeks()
        {
            IgnoreError = false;

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks", "width", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "width", "dimensionsWidth", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks", "height", "dimensionsHeight", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "height", "dimensionsHeight", true));
            // The Creeks SPI patch also pairs pipeLength with Unit on the archive.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks", "pipeLength", "dimensionsLength", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "pipeLength", "dimensionsLength", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks", "diameter", "dimensionsDiameter", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "diameter", "dimensionsDiameter", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks", "area", "dimensionsSize", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "area", "dimensionsSize", true));


            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks", "riskfactorRaw", "overallRiskIndexRaw", true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "riskfactorRaw", "overallRiskIndexRaw", true));
            // Only the archive pairs riskfactor with overallRiskIndex. The live table gets just
            // the Raw pairing above and the scaling step below.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Creeks_archived", "riskfactor", "overallRiskIndex", true));
            // Takes the command list and names Creeks twice, as source and target table, with
            // riskfactorMDCB and overallRiskIndexMDCB as the two collections.
            PatchHelper.MigrateScaling(SqlQueryCommand, "Creeks", "Creeks", "riskfactorMDCB", "overallRiskIndexMDCB");

        }
    }
}
