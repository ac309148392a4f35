/*
 * Queues the envelope steps for BusShelters. envelopeCondRaw is scaled into envelopeCond_temp on
 * the live table. envelopeSPI is then converted on the live table from that column and on the
 * archived table from envelopeCond. Last, missing envelopeSPI combo items are inserted.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Polygon Bus Shelter Envelope SPI migration
    /// </summary>
    internal class NormaliseSPI007BusSheltersEnvelope : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{694678F6-174C-4495-8B51-EC2F71A55E0A}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 007 - Bus Shelters: envelope"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI007BusSheltersEnvelope" />
        /// class.
        /// </summary>
        internal NormaliseSPI007BusSheltersEnvelope()
        {
            IgnoreError = false;

            // The final argument, true, is passed the same way in every bus shelter patch; this
            // step fills the column that the next call reads.
            PatchHelper.UpdateAndScaleColumnValue_Command(SqlQueryCommand, "BusShelters",
                "envelopeCondRaw", "envelopeCond", "envelopeCond_temp", true);

            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "BusShelters", "envelopeSPI",
                "envelopePattern", "envelopeCond_temp");

            // Unlike the live table, the archived table is converted straight from envelopeCond.
            PatchHelperOneShot.MigrateSPItoDouble(SqlQueryCommand, "BusShelters_archived", "envelopeSPI",
                "envelopePattern", "envelopeCond");

            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BusShelters", "envelopeSPIMDCB", "*", "envelopeSPI");
        }
    }
}
