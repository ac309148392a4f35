namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns - Pits: Width to length
    /// </summary>
    internal class NormaliseColumns099PitWidthtoLength : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns - Pits: Width to length
        /// </summary>
          public NormaliseColumns099PitWidthtoLength()
        {

            // IgnoreError is false, so a failed copy stops the combo inserts.
            IgnoreError = false;

            // dimensionsWidth is copied into dimensionsLength.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits", "dimensionsWidth", "dimensionsLength", true, false));
            // The archived table gets the same copy as the main table.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("Pits_archived", "dimensionsWidth", "dimensionsLength", true, false));

            #region Normalise comboboxes

            // The last argument is empty here, unlike the SPI patches, which pass a source column.
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Pits", "pitAccessibilityMDCB", "*", "");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Pits", "stepIrons", "*", "");
            PatchHelper.InsertMissingComboItems(SqlQueryCommand, "Pits", "gratedEntry", "*", "");
            #endregion
        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 99 matches the class name.
            get { return "Normalise Columns 99 - Pits: Width to length"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{089E4023-1B6D-4F08-B8EB-100725875A74}"); }
        }


        #endregion Patch properties


    }
}
