/*
 * Queues, in list order, the commands that move the Bridges rail SPI data. First railSPI is
 * retyped to varchar of length 254 in the live and archived tables. Then guardRailSPI and railSPI
 * are paired in a column-value update on both tables. Last, railSPI and railPattern go to the
 * both-tables double migration helper.
 */
using System;
using MyData.Admin.Helpers;

using MyData.Components.Patch;


namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI091BridgesGuardRailSPI : SqlPatch
    {
        public override Guid ID => new Guid("{0024B42E-E9D9-48AA-81F4-FE53345F5C49}");
        public override string Description => "Service Potential Index Upgrade 091 - Bridges: migrate Rail SPI Service Potential Index";

        public NormaliseSPI091BridgesGuardRailSPI()
        {

            IgnoreError = false;


            // The type change is queued before the value updates and the double migration, so when
            // the list is taken in order those later commands find railSPI already as
            // varchar(254). The archived table gets the identical change next.
            this.SqlQueryCommand.Add(
                            PatchHelper.AlterDataTypeCommand(
                                    "Bridges",
                                     "railSPI",
                                     "varchar",
                                     254,
                                     true
                                     )
                            );

            this.SqlQueryCommand.Add(
            PatchHelper.AlterDataTypeCommand(
                    "Bridges_archived",
                     "railSPI",
                     "varchar",
                     254,
                     true
                     )
            );

            // The same update is queued separately for the live and the archived table, with
            // identical flags, so both tables are treated alike before the migration helper adds
            // its own commands.
            this.SqlQueryCommand.Add(
                                PatchHelper.UpdateColumnValue_Command("Bridges",
                                                    "guardRailSPI",
                                                    "railSPI",
                                                    true,
                                                    false
                                                            )
                );


            this.SqlQueryCommand.Add(
                                PatchHelper.UpdateColumnValue_Command("Bridges_archived",
                                                    "guardRailSPI",
                                                    "railSPI",
                                                    true,
                                                    false
                                                            )
                );



            //patch all db

            PatchHelperOneShot.MigrateSPItoDoubleBothTables(
                    SqlQueryCommand,
                    "Bridges",
                    "railSPI",
                    "railPattern"
                    );

        }
    }
}
