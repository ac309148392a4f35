namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns- Sealed Roads:LeftShoulder Unit SPI Values
    /// </summary>
    internal class NormaliseColumns116SealedRoadsLeftShoulderUnit : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns- Sealed Roads:LeftShoulder Unit SPI Values
        /// </summary>
        public NormaliseColumns116SealedRoadsLeftShoulderUnit()
        {

            // IgnoreError is false, so if the single update fails, the patch fails.
            IgnoreError = false;

            // Only the archived table gets leftShoulderUnit filled from leftShoulderArea.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "leftShoulderArea", "leftShoulderUnit", true, false));

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 116 matches the class name.
            get { return "Normalise Columns 116 - Sealed Roads:LeftShoulder Unit SPI Values"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{9CDDE558-EB1E-47F0-918E-ACF35DB81A66}"); }
        }


        #endregion Patch properties


    }
}
