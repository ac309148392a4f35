using System;
using MyData.Components.Patch;
using MyData.Admin.Helpers;
 
// PLEASE LEAVE A BLANK LINE AT THE END OF THIS FILE! ENSURE THAT THE LAST LINE IS NOT INDENTED!
namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// One off patch for Service Potential Index valuation units migration
    /// Kerbs: mainSPI
    /// </summary>
    class NormaliseSPI137KerbsMainSPI : SqlPatch
    {
        /// <summary>
        /// A unique ID that must not change.
        /// </summary>
        public override Guid ID { get { return new Guid("{BC4CF17B-B984-464C-82F5-445A40CEB808}"); } }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 137 - Kerbs: migrate Main SPI Service Potential Index"; }
        }

        public NormaliseSPI137KerbsMainSPI()
        {
            // Errors are not ignored.
            this.IgnoreError = false;

            // Both tables use the plain Pattern column paired with mainSPI.
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Kerbs", "mainSPI", "Pattern");
            PatchHelperOneShot.MigrateSPItoDouble(this.SqlQueryCommand, "Kerbs_archived", "mainSPI", "Pattern");
        }
    }
}
