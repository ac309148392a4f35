/*
 * Holds four SQL patches. Each one passes its own command list and a single table name
 * (SewerTreatFacility, SewerTreatmentSystems, WaterDams or WaterEquipmentAndCivil) to
 * PatchHelperOneShot.MigrateAPIACItoNewColumns. Each also exposes a fixed Guid ID and a
 * description. The classes share no fields, and each constructor fills only its own list. Each
 * class names the table whose SPI columns a matching SPI patch elsewhere in this folder migrates.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI047SewerTreatFacilityAPIACI : SqlPatch
    {
        public NormaliseSPI047SewerTreatFacilityAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "SewerTreatFacility");
            //====================================================
        }

        /// <summary>
        /// Each get parses the same literal, so the Guid is equal on every read.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{8655F37A-7159-41A8-9AF7-E99C5DEDDEFF}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 045 - Sewer Treat Facility migrate API/ACI"; }
        }
    }

    /// <summary>
    /// This patch targets SewerTreatmentSystems, the table handled by
    /// NormaliseSPI046SewerTreatmentSystemsSPI.
    /// </summary>
    internal class NormaliseSPI045SewerTreatmentSystemsAPIACI : SqlPatch
    {
        public NormaliseSPI045SewerTreatmentSystemsAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "SewerTreatmentSystems");
            //====================================================
        }

        public override Guid ID
        {
            // Like the other IDs, this Guid comes from a fixed literal parsed on each read.
            get { return new Guid("{2EBF16F5-C253-400D-A1B9-B74D1735C7E7}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 045 - Sewer Treatment Systems migrate API/ACI"; }
        }
    }

    /// <summary>
    /// This patch targets WaterDams, the table whose SPI columns NormaliseSPI042WaterDamsSPI
    /// migrates.
    /// </summary>
    internal class NormaliseSPI041WaterDamsAPIACI : SqlPatch
    {
        public NormaliseSPI041WaterDamsAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterDams");
            //====================================================
        }

        public override Guid ID
        {
            // The same literal is parsed on each get, so the value never varies.
            get { return new Guid("{2092539A-F6BE-4D3B-A6AA-D013D12C6E95}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 041 - Water Dams migrate API/ACI"; }
        }
    }

    /// <summary>
    /// This patch targets WaterEquipmentAndCivil, the table handled by
    /// NormaliseSPI040WaterEquipmentAndCivilSPI.
    /// </summary>
    internal class NormaliseSPI039WaterEquipmentAndCivilAPIACI : SqlPatch
    {
        public NormaliseSPI039WaterEquipmentAndCivilAPIACI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateAPIACItoNewColumns(SqlQueryCommand, "WaterEquipmentAndCivil");
            //====================================================
        }

        public override Guid ID
        {
            // A new Guid is built from this constant literal every time, so all reads are equal.
            get { return new Guid("{E68083E9-E6DD-41E0-A2E8-AFE60FA94843}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 039 - Water Equipment And Civil migrate API/ACI"; }
        }
    }
}
