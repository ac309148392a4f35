namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns- Sealed Roads:PavSubBas Unit SPI Values
    /// </summary>
    internal class NormaliseColumns115SealedRoadsPavSubBasUnit : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns- Sealed Roads:PavSubBas Unit SPI Values
        /// </summary>
        public NormaliseColumns115SealedRoadsPavSubBasUnit()
        {

            // IgnoreError is false, so if the single update fails, the patch fails.
            IgnoreError = false;

            // Only the archived table gets pavSubbaseUnit filled from pavSubBaseArea.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_Command("SealedRoads_archived", "pavSubBaseArea", "pavSubbaseUnit", true, false));

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 115 matches the class name.
            get { return "Normalise Columns 115 - Sealed Roads:PavSubBas Unit SPI Values"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{4F003933-7200-4B3B-92A7-E896CD25AB40}"); }
        }


        #endregion Patch properties


    }
}
