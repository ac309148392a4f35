namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns- Sealed Roads:Surface Unit SPI Values
    /// </summary>
    internal class NormaliseColumns113SealedRoadsSurfaceUnit : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns- Sealed Roads:Surface Unit SPI Values
        /// </summary>
        public NormaliseColumns113SealedRoadsSurfaceUnit()
        {

            // IgnoreError is false, so if the single update fails, the patch fails.
            IgnoreError = false;

            // Only the archived table gets surfaceUnit filled from surfaceArea.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "surfaceArea", "surfaceUnit", true, false));

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 113 matches the class name.
            get { return "Normalise Columns 113 - Sealed Roads:Surface Unit SPI Values"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{C24D301B-7977-4ED2-8C5A-AD16D4B12231}"); }
        }


        #endregion Patch properties


    }
}
