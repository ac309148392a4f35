namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns - LandfillCells: lastBurntOn Data type
    /// </summary>
    internal class NormaliseColumns107LandfillCellslastBurntOn : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns - LandfillCells: lastBurntOn Data type
        /// </summary>
          public NormaliseColumns107LandfillCellslastBurntOn()
        {

            // IgnoreError is false, so a failed date conversion stops the patch.
            IgnoreError = false;

            PatchHelperOneShot.MigrateColumnToDate(SqlQueryCommand, "LandfillCells", "lastBurntOn", false);
            // The archived column gets the same conversion, so both tables keep the same column
            // type.
            PatchHelperOneShot.MigrateColumnToDate(SqlQueryCommand, "LandfillCells_archived", "lastBurntOn", false);

        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 107 matches the class name.
            get { return "Normalise Columns 107 - LandfillCells: lastBurntOn Data type"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{07434CEC-607B-42B9-840B-03D05D5BAA90}"); }
        }


        #endregion Patch properties


    }
}
