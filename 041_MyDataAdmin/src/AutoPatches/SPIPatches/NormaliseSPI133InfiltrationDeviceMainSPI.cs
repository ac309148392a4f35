using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// InfiltrationDevice: mainSPI
    /// </summary>
    class NormaliseSPI133InfiltrationDeviceMainSPI : SqlPatch
    {
        /// <summary>
        /// Fixed ID by which the runner records this patch.
        /// </summary>
        public override Guid ID { get { return new Guid("{ADBF8712-7AB3-4FB0-BB4F-3AAB15AF4AA6}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 133 - InfiltrationDevice: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI133InfiltrationDeviceMainSPI()
        {
            // Errors are not ignored.
            this.IgnoreError = false;

            // The current table and the archived table use the same SPI and Pattern pair.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "InfiltrationDevice", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "InfiltrationDevice_archived", "mainSPI", "Pattern");
        }
    }
}
