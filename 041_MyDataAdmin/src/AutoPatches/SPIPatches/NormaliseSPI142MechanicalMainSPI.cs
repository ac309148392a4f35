using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Mechanical: mainSPI
    /// </summary>
    class NormaliseSPI142MechanicalMainSPI : SqlPatch
    {
        /// <summary>
        /// Permanent ID by which the runner records this patch.
        /// </summary>
        public override Guid ID { get { return new Guid("{8B3BE853-79D2-4F96-B6E3-7F36C3DEDB55}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 142 - Mechanical: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI142MechanicalMainSPI()
        {
            // Failures stop the patch.
            this.IgnoreError = false;

            // The main SPI column pairs with the unprefixed Pattern column in both tables.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Mechanical", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Mechanical_archived", "mainSPI", "Pattern");
        }
    }
}
