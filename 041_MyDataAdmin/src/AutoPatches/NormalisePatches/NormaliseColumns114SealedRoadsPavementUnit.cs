namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;
 
    /// <summary>
    ///  Upgrade details for Normalise on default columns- Sealed Roads:Pavement Unit SPI Values
    /// </summary>
    internal class NormaliseColumns114SealedRoadsPavementUnit : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns- Sealed Roads:Pavement Unit SPI Values
        /// </summary>
          public NormaliseColumns114SealedRoadsPavementUnit()
        {

            // IgnoreError is false, so if the single update fails, the patch fails.
            IgnoreError = false;

            // Only the archived table gets pavementUnit filled from trArea.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "trArea", "pavementUnit", true, false));

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 114 matches the class name.
            get { return "Normalise Columns 114 - Sealed Roads:Pavement Unit SPI Values"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{FB9990D6-B713-4FAB-941A-F4DE8B7176BF}"); }
        }


        #endregion Patch properties


    }
}
