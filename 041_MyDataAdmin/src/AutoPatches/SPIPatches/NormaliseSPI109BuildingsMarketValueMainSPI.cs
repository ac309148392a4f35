/*
 * Rebuilds the market value columns of BuildingsMarketValue and its archived copy by queuing
 * commands in a set order. First, mainSPI and marketValuePattern go through the double migration
 * for each table. Next, five column pairs receive column-value updates on both tables. After the
 * class and subclass updates, missing combo items are inserted for the live table. All of it is
 * queued in the constructor.
 */
using System;
using MyData.Admin.Helpers;
using MyData.Components.Patch;

namespace MyData.Admin.AutoPatches.SPIPatches
{
    internal class NormaliseSPI109BuildingsMarketValueMainSPI : SqlPatch
    {
        /// <summary>
        /// A fixed GUID literal, rebuilt on each read but always equal, so every instance of this
        /// patch reports the same ID.
        /// </summary>
        public override Guid ID => new Guid("{9681CAB8-09B9-4BE0-BA7F-CF6EC47C4C98}");
        public override string Description => "Service Potential Index Upgrade 109 - Buildings Market Value: migrate Market Value SPI Service Potential Index";

        public NormaliseSPI109BuildingsMarketValueMainSPI()
        {
            // Assigned after the base constructor has run, so it overrides any default set there,
            // and it is set before any command is queued.
            IgnoreError = false;
            //Market Value SPI
            PatchHelperOneShot.MigrateSPItoDouble(
                                SqlQueryCommand,
                                "BuildingsMarketValue",
                                "mainSPI",
                                "marketValuePattern"
                                );

            //Market Value SPI Archived
            PatchHelperOneShot.MigrateSPItoDouble(
                                SqlQueryCommand,
                                "BuildingsMarketValue_archived",
                                "mainSPI",
                                "marketValuePattern"
                                );

            // Queued after both mainSPI migrations, so this update between mainSPI and
            // marketValueSPI works on mainSPI as the migration commands leave it; moving it above
            // them changes what it sees.
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue",
                                                "mainSPI",
                                                "marketValueSPI",
                                                true,
                                                false
                                                )
                        );

            // Archived twin of the update above, with the same flags; every pair in this
            // constructor is queued live first, archived second.
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived",
                                                "mainSPI",
                                                "marketValueSPI",
                                                true,
                                                false
                                                )
                        );

            // The unit column is paired with dimensionsQuantity using the same true, false flags
            // as every other update here.
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue",
                                                "marketValueUnit",
                                                "dimensionsQuantity",
                                                true,
                                                false
                                                )
                        );

            // This is the last of the unit updates; the Far, FAClass and FASubclass pairs that
            // follow repeat the same live-then-archived pattern.
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived",
                                                "marketValueUnit",
                                                "dimensionsQuantity",
                                                true,
                                                false
                                                )
                        );
            //Market Value FAR
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue",
                                                "Far",
                                                "marketValueFar",
                                                true,
                                                false
                                                )
                        );

            //Market Value FAR Archived
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived",
                                                "Far",
                                                "marketValueFar",
                                                true,
                                                false
                                                )
                        );

            //Market Value FA Class
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue",
                                                "FAClass",
                                                "marketValueFAClass",
                                                true,
                                                false
                                                )
                        );

            //Market Value FA Class Archived
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived",
                                                "FAClass",
                                                "marketValueFAClass",
                                                true,
                                                false
                                                )
                        );

            // Unlike the update helpers, this call receives the command list itself rather than
            // returning a command. It targets only BuildingsMarketValue, and it sits after both
            // FAClass updates so it follows them in the list.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BuildingsMarketValue", "marketValueFAClassMDCB", "*", "marketValueFAClass");


            //Market Value FA Subclass
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue",
                                                "FASubclass",
                                                "marketValueFASubclass",
                                                true,
                                                false
                                                )
                        );

            //Market Value FA Subclass Archived
            SqlQueryCommand.Add(
                            PatchHelper.UpdateColumnValue_Command("BuildingsMarketValue_archived",
                                                "FASubclass",
                                                "marketValueFASubclass",
                                                true,
                                                false
                                                )
                        );

            // Mirrors the class step for the subclass column, again queued after both subclass
            // updates and only for the live table. It is the last call that feeds this patch's
            // command list.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "BuildingsMarketValue", "marketValueFASubclassMDCB", "*", "marketValueFASubclass");
        }
    }
}
