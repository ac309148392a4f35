namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns- Sealed Roads:Right Shoulder Unit SPI Values
    /// </summary>
    internal class NormaliseColumns117SealedRoadsRightShoulderUnit : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns- Sealed Roads:Right Shoulder Unit SPI Values
        /// </summary>
        public NormaliseColumns117SealedRoadsRightShoulderUnit()
        {

            // IgnoreError is false, so if the single update fails, the patch fails.
            IgnoreError = false;

            // The column names are spelled "rightShould", not "rightShoulder". Only the archived
            // table is updated.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "rightShouldArea", "rightShouldUnit", true, false));

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 117 matches the class name.
            get { return "Normalise Columns 117 - Sealed Roads:Right Shoulder Unit SPI Values"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{444C23D6-E395-44A2-92A5-00A7209C06DA}"); }
        }


        #endregion Patch properties


    }
}
