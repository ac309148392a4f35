namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns - Playgrounds control type for Fence Height
    /// </summary>
    internal class NormaliseColumns111PlaygroundsfenceHeight : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns - Playgrounds control type for Fence Height
        /// </summary>
          public NormaliseColumns111PlaygroundsfenceHeight()
        {

            // IgnoreError is false, so a failed type change stops the patch.
            IgnoreError = false;

            PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "Playgrounds", "fenceHeight", false);
            // The archived table is changed the same way, so both tables keep the same column
            // type.
            PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "Playgrounds_archived", "fenceHeight", false);

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 111 matches the class name.
            get { return "Normalise Columns 111 - Playgrounds control type for Fence Height"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{827764AF-99EC-49B7-A9B6-9DCD66AC4DE9}"); }
        }


        #endregion Patch properties


    }
}
