namespace MyData.Admin.AutoPatches.NormalisePatches
{  
    using System;
    using Admin.Helpers;
    using Components.Patch;
    using Data;
    using Components;

    /// <summary>
    /// Upgrade details for Normalise on default columns - Sewer Manholes: Lintel to text field
    /// </summary>
    internal class NormaliseColumns104SewerManholesLintelField : SqlPatch
    {
        #region SqlPatch

        /// <summary>
        /// Upgrade details for Normalise on default columns - Sewer Manholes: Lintel to text field
        /// </summary>
        public NormaliseColumns104SewerManholesLintelField()
        {
            // IgnoreError is false, so if the main table change fails, the archived table is not
            // changed.
            IgnoreError = false;
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes", "lintel", "varchar", 254, true));
            // The archived column gets the same varchar(254) type as the main column.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("SewerManholes_archived", "lintel", "varchar", 254, true));
        }
        #endregion SqlPatch

        #region Patch properties

        #region Methods

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 104 matches the class name.
            get { return "Normalise Columns 104 - Sewer Manholes: Lintel to text field"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{AD38659D-5544-47A5-B68A-494DAD7C406C}"); }
        }

        #endregion Methods

        #endregion Patch properties
    }
}
