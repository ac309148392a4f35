namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns - LandfillCells: dateOpen Data type
    /// </summary>
    internal class NormaliseColumns105LandfillCellsdateOpen : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns - LandfillCells: dateOpen Data type
        /// </summary>
          public NormaliseColumns105LandfillCellsdateOpen()
        {

            // IgnoreError is false, so a failed date conversion stops the patch.
            IgnoreError = false;

            PatchHelperOneShot.MigrateColumnToDate(SqlQueryCommand, "LandfillCells", "dateOpen", false);
            // The archived column gets the same conversion, so both tables keep the same column
            // type.
            PatchHelperOneShot.MigrateColumnToDate(SqlQueryCommand, "LandfillCells_archived", "dateOpen", false);

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 105 matches the class name.
            get { return "Normalise Columns 105 - LandfillCells: dateOpen Data type"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{FBD1C9F6-6016-4D46-A5E7-26D9186B9D04}"); }
        }


        #endregion Patch properties


    }
}
