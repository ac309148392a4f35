namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns- Sealed Roads:Land Unit SPI Values
    /// </summary>
    internal class NormaliseColumns119SealedRoadsLandUnit : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns- Sealed Roads:Land Unit SPI Values
        /// </summary>
        public NormaliseColumns119SealedRoadsLandUnit()
        {

            // IgnoreError is false, so if the single update fails, the patch fails.
            IgnoreError = false;

            // Only the archived table gets landUnit filled from landArea.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "landArea", "landUnit", true, false));

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 119 matches the class name.
            get { return "Normalise Columns 119 - Sealed Roads:Land Unit SPI Values"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{36F5DFF5-8187-419D-AA28-DF40075FA99A}"); }
        }


        #endregion Patch properties


    }
}
