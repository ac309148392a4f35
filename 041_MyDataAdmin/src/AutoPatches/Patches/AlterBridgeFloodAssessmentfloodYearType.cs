/*
 * Defines a patch that queues one PatchHelper command changing the floodYear column of the
 * BridgeFloodAssessment list table to int.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.Patches
{
    class AlterBridgeFloodAssessmentfloodYearType : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("34D2CD5E-AF5D-4253-9B36-5922325FA29C"); }
        }

        public override string Description
        {
            get { return "Alter BridgeFloodAssessment mdlist column floodYear from double to int"; }
        }

        public AlterBridgeFloodAssessmentfloodYearType()
        {
            IgnoreError = false;

            // Only one table is changed here. This patch queues no _archived counterpart, unlike
            // the category patches.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("BridgeFloodAssessment", "floodYear", "int", 0, true));
        }
    }
}
