namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using Admin.Helpers;
    using Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns - Buildings: Legacy Fields data type
    /// </summary>
    internal class NormaliseColumns095BuildingsLegacyFields : SqlPatch
    {

        // on SqlPatch ------------------------------------------------------

        /// <summary>
        /// Initializes a new instance of the <see cref="NormaliseColumns095BuildingsLegacyFields"/> class.
        /// </summary>
        public NormaliseColumns095BuildingsLegacyFields()
        {
            // IgnoreError is false, so a failed type change stops the remaining changes.
            IgnoreError = false;

            // change legacy fields type
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings", "siteInfrastructureCondition", "varchar", 254, true));
            // The archived table gets the same varchar(254) type as the main table.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings_archived", "siteInfrastructureCondition", "varchar", 254, true));

            // The second legacy field gets the same type change in both tables.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings", "siteServicesCondition", "varchar", 254, true));
            // The archived table must match the main table's type.
            SqlQueryCommand.Add(PatchHelper.AlterDataTypeCommand("Buildings_archived", "siteServicesCondition", "varchar", 254, true));

        }

        // on SqlPatch ------------------------------------------------------
        /// <summary>
        /// Gets <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{3C898B3B-2E13-4E9C-9D06-905E284481C3}"); }
        }

        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        /// <example>Initial Control Sets</example>
        public override string Description
        {
            // This is the text shown for the patch. The number 95 matches the class name.
            get { return "Normalise Columns 95 - Buildings: Legacy Fields"; }
        }

    }
}
