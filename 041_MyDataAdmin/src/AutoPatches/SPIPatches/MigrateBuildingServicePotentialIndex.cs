/*
 * Moves existing Buildings condition scores into per-component SPI columns, then makes sure each
 * SPI column's combo box lists the scores that column now holds. Fourteen components are handled.
 * Each gets one UpdateAndScaleColumnValue_Command call naming its raw, condition and SPI columns,
 * and each SPI column later gets one InsertMissingComboItems call against its MDCB field. Both
 * helpers are handed SqlQueryCommand directly, and all the scaling calls come before all the combo
 * calls.
 */
using MyData.Components.Component;
using MyData.Components.Patch;
using System;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class MigrateBuildingServicePotentialIndex : SqlPatch
    {
        public override Guid ID
        {
            get { return new Guid("82171E02-2E8D-4762-8098-055748CAEE70"); }
        }

        public override string Description
        {
            get { return "Migrate existing Buildings condition scores into new SPI fields."; }
        }

        public MigrateBuildingServicePotentialIndex()
        {
            IgnoreError = false;

            //Copy scores into the new SPI fields
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawFloorCondition", "floorCondition", "floorSPI", true);
            // The arguments run as raw column, condition column and then SPI target, and every
            // component passes the same true flag.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawEnvelopeCondition", "envelopeCondition", "envelopeSPI", true);
            // Names do not always line up: fitoutCondition feeds fitoutsSPI, with an added s.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawFitoutCondition", "fitoutCondition", "fitoutsSPI", true);
            // The fitoutsInternalSPI filled here is among the columns that
            // NormaliseColumns089buildingsLongFieldnames copies into fitoutsIntSPI, and that patch
            // adds combo items for fitoutsIntSPIMDCB.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawFitoutInternalCondition", "fitoutInternalCondition", "fitoutsInternalSPI", true);

            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawRoofCondition", "roofCondition", "roofSPI", true);
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawElectricalCondition", "electricalCondition", "electricalSPI", true);
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawFireCondition", "fireCondition", "fireSPI", true);
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawTransportCondition", "transportCondition", "transportSPI", true);
            // Mechanical scores go into servicesSPI, whose combo field below is servicesSPIMDCB.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawMechanicalCondition", "mechanicalCondition", "servicesSPI", true);
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawSecurityCondition", "securityCondition", "securitySPI", true);
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawHydraulicsCondition", "hydraulicsCondition", "hydraulicsSPI", true);
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawOtherCondition", "otherCondition", "otherSPI", true);
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawSiteInfrastructureCondition", "siteInfrastructureCondition", "siteInfrastructureSPI", true);
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "Buildings", "rawSiteServicesCondition", "siteServicesCondition", "siteServicesSPI", true);

            //Make sure all comboboxes have the scores that are in their respective SPI fields
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "floorSPIMDCB", "*", "floorSPI");
            // Each combo call names the SPI column's MDCB field, the "*" argument and the SPI
            // column itself. The calls are placed after all the scaling calls in the list, so they
            // follow the commands that fill the SPI columns. This list puts services before
            // electrical, unlike the scaling list, but each SPI column appears exactly once in
            // each list.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "envelopeSPIMDCB", "*", "envelopeSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "fitoutsSPIMDCB", "*", "fitoutsSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "fitoutsInternalSPIMDCB", "*", "fitoutsInternalSPI");

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "roofSPIMDCB", "*", "roofSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "servicesSPIMDCB", "*", "servicesSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "electricalSPIMDCB", "*", "electricalSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "fireSPIMDCB", "*", "fireSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "transportSPIMDCB", "*", "transportSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "securitySPIMDCB", "*", "securitySPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "hydraulicsSPIMDCB", "*", "hydraulicsSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "otherSPIMDCB", "*", "otherSPI");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "siteInfrastructureSPIMDCB", "*", "siteInfrastructureSPI");
            // siteServicesSPI closes both lists, so adding a component means one scaling call
            // above and one combo call here.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Buildings", "siteServicesSPIMDCB", "*", "siteServicesSPI");
        }
    }
}
