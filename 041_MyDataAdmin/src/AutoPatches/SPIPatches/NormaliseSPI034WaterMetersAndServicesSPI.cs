/*
 * Queues two parallel SPI migrations on WaterMetersAndService and its archive. The first is for
 * the service columns with serviceCondition, and the second is for the meter columns with
 * meterCondition. After each migration, its quantity is set to 1 in both tables and its unit is
 * set on archived rows. The service pass comes first, followed by the meter pass.
 */
#region

using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI034WaterMetersAndServicesSPI : SqlPatch
    {
        public NormaliseSPI034WaterMetersAndServicesSPI()
        {
            IgnoreError = false;
            //====================================================
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterMetersAndService", "serviceSPI",
                                                            "servicePattern", "serviceCondition");
            // The literal 1 is written into serviceQuantity. In these patches the trailing true
            // appears only where the second argument is a literal.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMetersAndService", "1", "serviceQuantity",
                                                                      true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMetersAndService_archived", "1",
                                                                      "serviceQuantity", true, true));
            // Archived serviceUnit is set straight to 1, whereas meterUnit below is copied from
            // meterQuantity.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMetersAndService_archived", "1",
                                                                      "serviceUnit", true, true));

            // The meter pass repeats the service pass, now with meterSPI, meterPattern and
            // meterCondition.
            PatchHelperOneShot.MigrateSPItoDoubleBothTables(SqlQueryCommand, "WaterMetersAndService", "meterSPI",
                                                            "meterPattern", "meterCondition");
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMetersAndService", "1", "meterQuantity",
                                                                      true, true));
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMetersAndService_archived", "1",
                                                                      "meterQuantity", true, true));
            // This is queued after meterQuantity was set to 1 above, so archived meterUnit takes
            // that value. Moving it earlier would copy the old quantity instead.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("WaterMetersAndService_archived", "meterQuantity",
                                                                      "meterUnit", true, false));
            //====================================================
        }

        /// <summary>
        /// The Guid is rebuilt from one fixed literal on every get, so its value is the same each
        /// time.
        /// </summary>
        public override Guid ID
        {
            get { return new Guid("{CC91869D-DFA3-4827-A557-C99C965BF5D4}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 034 - Water Meters And Services SPI"; }
        }
    }
}
