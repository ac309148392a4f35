/*
 * Builds, when the patch is constructed, the ordered list of SQL commands it carries: the
 * inherited SqlQueryCommand list receives update commands for the Artworks table and for
 * Artworks_archived, and the class has no other logic. Most steps come in live/archived pairs that
 * name the same two columns, so both tables get the same values. After the column copies come
 * archived-only copies, then literal zero writes, then literal writes limited by one shared
 * where-clause list. The order of the list is the order of the Add calls below.
 */
#region

using System;
using System.Collections.Generic;
using MyData.Components.Patch;
using Cysalix.Data;

#endregion

namespace MyData.Admin.AutoPatches.SPIPatches
{

    /// <summary>
    /// SqlPatch supplies SqlQueryCommand and IgnoreError, as well as the ID and Description members
    /// overridden here.
    /// </summary>
    internal class NormaliseSPI001ArtworksSpi : SqlPatch
    {
        #region Overrides of BasePatch

        /// <summary>
        /// To the patch.
        /// </summary>
        /// <returns></returns>
        public override Guid ID
        {
            // Parsed from a constant, so every read returns the same GUID; each patch in this
            // folder returns its own distinct literal.
            get { return new Guid("{6D14BDC7-9226-42A5-82A5-299A88E51DC5}"); }
        }

        public override string Description
        {
            get { return "Service Potential Index Upgrade 001 - Artworks"; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the
        /// <see
        ///  cref="NormaliseSPI001ArtworksSpi" />
        /// class.
        /// </summary>
        public NormaliseSPI001ArtworksSpi()
        {
            // Set before any command is added, to false as in every patch in this folder.
            IgnoreError = false;

            // The table comes first in each call. Later calls pass the literal "0" or "1" in
            // second place, so the second argument is the value read and the third is the column
            // written; here AcquisitionType goes into artworkAcquisitionType.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "AcquisitionType",
                                                                      "artworkAcquisitionType", false, false));

            // Same column pair on the archived table; each copy in this first block is issued for
            // the live table first, then the archived one.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "AcquisitionType",
                                                                      "artworkAcquisitionType", false, false));

            // artworkValue is also the column tested by the where clause further down.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "artworkValue",
                                                                      "artworkURR", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "artworkValue",
                                                                      "artworkURR", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "dateAcquisition",
                                                                      "artworkDateAcquisition", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "dateAcquisition",
                                                                      "artworkDateAcquisition", false, false));

            // No column written in this block is read by a later command, so the pairs here can be
            // reordered freely.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "FAClass",
                                                                      "artworkFAClass", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "FAClass",
                                                                      "artworkFAClass", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "FairValue",
                                                                      "artworkFairValue", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "FairValue",
                                                                      "artworkFairValue", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "FairValueHierarchy",
                                                                      "artworkFairValueHierarchy", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "FairValueHierarchy",
                                                                      "artworkFairValueHierarchy", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "Far",
                                                                      "artworkFar", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "Far",
                                                                      "artworkFar", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "FASubclass",
                                                                      "artworkFASubclass", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "FASubclass",
                                                                      "artworkFASubclass", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "ValDate",
                                                                      "artworkValDate", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "ValDate",
                                                                      "artworkValDate", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks", "WdvAtValuationOpen",
                                                                      "artworkWdvAtValuationOpen", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "WdvAtValuationOpen",
                                                                      "artworkWdvAtValuationOpen", false, false));


            // From here the copies touch Artworks_archived only; totalRV feeds two columns,
            // artworkRV here and artworkResidual next.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "totalRV",
                                  "artworkRV", false, false));

            // Queued before the where-clause commands at the end, which set artworkResidual to 100
            // on archived rows whose artworkValue is above zero; in list order, the 100 comes last
            // for those rows.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "totalRV",
                                  "artworkResidual", false, false));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "totalWDV",
                                  "artworkWDV", false, false));

            // The literal "0", passed with the final flag true, sets artworkAD to zero; no where
            // clause is passed here.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "0",
                                  "artworkAD", false, true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Artworks_archived", "0",
                                  "artworkDailyDep", false, true));

            // One AND condition, shared by the five commands that follow.
            List<WhereClauseStructure> wc = new List<WhereClauseStructure>
                                                {
                                                    new WhereClauseStructure
                                                        {
                                                            // ISNULL turns a NULL artworkValue into 0 before the
                                                            // comparison, so NULL, zero and negative values all
                                                            // fail: a row with NULL is left alone, while one
                                                            // with 2500 is updated. With no arguments,
                                                            // string.Format returns the text as written.
                                                            WhereClauseString =
                                                                string.Format("ISNULL([artworkValue],0) > 0"),
                                                            Operator = SqlConditionalOperator.AND
                                                        }
                                                };

            // Uses the same false/true flags as the zero writes above, here writing 1 into
            // dimensionsQuantity on live rows that pass the clause.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Artworks", "1", "dimensionsQuantity",
                                  wc, false, true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Artworks_archived", "1", "dimensionsQuantity",
                                  wc, false, true));

            // artworkUnit is set on the archived table only.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Artworks_archived", "1", "artworkUnit",
                                  wc, false, true));

            // 100 goes into artworkResidual on both tables, for rows that pass the clause.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Artworks", "100", "artworkResidual",
                                  wc, false, true));

            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Artworks_archived", "100", "artworkResidual",
                                  wc, false, true));

            // Empties the shared list once every command has been built from it; nothing later in
            // the constructor reads wc.
            wc.Clear();
        }

    }
}
