/*
 * Sets the unit column of each BusShelters component (envelope, fitouts, floor, roof) to 1 on live
 * and archived rows whose matching URR column is positive. One where-clause list is reused: for
 * each component it holds a single AND condition on that component's URR column. Two commands are
 * built from it, and then it is cleared and refilled. No command reads a column that another one
 * writes, so the four groups can run in any order.
 */
#region

using System;
using System.Collections.Generic;
using MyData.Admin.Helpers;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{
    /// <summary>
    /// Dataset Polygon Bus Shelter SPI units migration
    /// </summary>
    internal class NormaliseSPI008BusSheltersSPIUnit : SqlPatch
    {
        # region Public Members

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            get { return new Guid("{6751A1A9-C094-423F-A1A1-CA07636CC808}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 008 - Bus Shelters SPI units"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI008BusSheltersSPIUnit" />
        /// class.
        /// </summary>
        public NormaliseSPI008BusSheltersSPIUnit()
        {
            IgnoreError = false;
            // Starts with the envelope condition; the list holds exactly one entry whenever a
            // command is built from it.
            List<WhereClauseStructure> wc = new List<WhereClauseStructure>
                                                {
                                                    new WhereClauseStructure
                                                        {
                                                            // ISNULL turns a NULL envelopeURR into 0, so only
                                                            // strictly positive values qualify. A value of NULL,
                                                            // 0 or -5 leaves envelopeUnit alone, while 12.5 gets
                                                            // 1.
                                                            WhereClauseString =
                                                                string.Format("ISNULL([envelopeURR],0) >0"),
                                                            Operator = SqlConditionalOperator.AND
                                                        }
                                                };

            // The literal "1" goes with the final flag true, as in the other literal writes; the
            // fifth argument is true here, where the artworks patch passes false.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BusShelters", "1",
                                                                                      "envelopeUnit", wc,
                                                                                      true,
                                                                                      true));

            // Same condition, applied to the archived table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BusShelters_archived",
                                                                                      "1", "envelopeUnit",
                                                                                      wc, true, true));

            // Without this clear, the list would hold both the envelope and the fitouts conditions
            // when the fitouts commands are built.
            wc.Clear();
            // Fitouts condition, with the same ISNULL rule: fitoutsUnit becomes 1 only where
            // fitoutsURR is above zero.
            wc.Add(new WhereClauseStructure
                       {
                           WhereClauseString =
                               string.Format("ISNULL([fitoutsURR],0) >0"),
                           Operator = SqlConditionalOperator.AND
                       });
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BusShelters", "1",
                                                                                      "fitoutsUnit", wc,
                                                                                      true,
                                                                                      true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BusShelters_archived",
                                                                                      "1", "fitoutsUnit",
                                                                                      wc, true, true));

            // Cleared again so that the floor commands see only the floor condition.
            wc.Clear();
            wc.Add(new WhereClauseStructure
                       {
                           WhereClauseString =
                               string.Format("ISNULL([floorURR],0) >0"),
                           Operator = SqlConditionalOperator.AND
                       });
            // floorUnit is set where floorURR is positive, on the live table first and then the
            // archived one.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BusShelters", "1",
                                                                                      "floorUnit", wc,
                                                                                      true,
                                                                                      true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BusShelters_archived",
                                                                                      "1", "floorUnit",
                                                                                      wc, true, true));
            // Last swap: the roof condition replaces the floor one.
            wc.Clear();
            wc.Add(new WhereClauseStructure
                       {
                           WhereClauseString =
                               string.Format("ISNULL([roofURR],0) >0"),
                           Operator = SqlConditionalOperator.AND
                       });
            // Roof pair, built from the list while it holds only the roofURR condition.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BusShelters", "1",
                                                                                      "roofUnit", wc,
                                                                                      true,
                                                                                      true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("BusShelters_archived",
                                                                                      "1", "roofUnit",
                                                                                      wc, true, true));

            // Leaves the list empty at the end of the constructor; nothing after it uses wc.
            wc.Clear();
        }
    }
}
