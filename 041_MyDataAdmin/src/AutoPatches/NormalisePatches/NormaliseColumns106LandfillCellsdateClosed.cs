namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns - LandfillCells: dateClosed Data type
    /// </summary>
    internal class NormaliseColumns106LandfillCellsdateClosed : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns - LandfillCells: dateClosed Data type
        /// </summary>
          public NormaliseColumns106LandfillCellsdateClosed()
        {

            // IgnoreError is false, so a failed date conversion stops the patch.
            IgnoreError = false;

            PatchHelperOneShot.MigrateColumnToDate(SqlQueryCommand, "LandfillCells", "dateClosed", false);
            // The archived column gets the same conversion, so both tables keep the same column
            // type.
            PatchHelperOneShot.MigrateColumnToDate(SqlQueryCommand, "LandfillCells_archived", "dateClosed", false);

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 106 matches the class name.
            get { return "Normalise Columns 106 - LandfillCells: dateClosed Data type"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{26ACFD97-2FD2-4951-BC4A-32DCD0F7E685}"); }
        }


        #endregion Patch properties


    }
}
