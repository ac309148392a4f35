namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns  - Playgrounds control type for Fence Length
    /// </summary>
    internal class NormaliseColumns110PlaygroundsfenceLength : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns  - Playgrounds control type for Fence Length
        /// </summary>
          public NormaliseColumns110PlaygroundsfenceLength()
        {

            // IgnoreError is false, so a failed type change stops the patch.
            IgnoreError = false;

            PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "Playgrounds", "fenceLength", false);
            // The archived table is changed the same way, so both tables keep the same column
            // type.
            PatchHelperOneShot.MigrateColumnToDouble(SqlQueryCommand, "Playgrounds_archived", "fenceLength", false);

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 110 matches the class name.
            get { return "Normalise Columns 110 - Playgrounds control type for Fence Length"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{FA4F3309-CD97-43F3-9CAE-5490B89B3A5F}"); }
        }


        #endregion Patch properties


    }
}
