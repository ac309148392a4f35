namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using System.Collections.Generic;
    using Admin.Helpers;
    using Components.Patch;
    using Data;
    using Components;

    /// <summary>
    ///  Upgrade details for Normalise on default columns - Fleet: Set Replacement drive for existing assets
    /// </summary>
    internal class NormaliseColumns100FleetUsageType : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns - Fleet: Set Replacement drive for existing assets
        /// </summary>
          public NormaliseColumns100FleetUsageType()
        {

            // IgnoreError is false, so if either update fails, the patch fails.
            IgnoreError = false;

            // set replacement driver to First if existing values are populated.
            List<WhereClauseStructure> whereClauseStringList = new List<WhereClauseStructure> { new WhereClauseStructure { WhereClauseString = string.Format("ISNULL([replacementCycleTime],0) > 0"), Operator = SqlConditionalOperator.OR } };
            // The two conditions are joined with OR. A row with a cycle time of 0 and a cycle use
            // of 5 still qualifies. ISNULL makes a null count as 0, so a null does not qualify.
            whereClauseStringList.Add(new WhereClauseStructure { WhereClauseString = string.Format("ISNULL([replacementCycleUse],0) > 0"), Operator = SqlConditionalOperator.OR });
            // The doubled single quotes give a string literal, First, inside the built SQL text.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Fleet", "''First''", "replacementDriver", whereClauseStringList, true, true));
            // The archived table uses the same filter list, so the list is cleared only after this
            // command is built.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Fleet_archived", "''First''", "replacementDriver", whereClauseStringList, true, true));
            // The list is cleared only after both commands have been built from it.
            whereClauseStringList.Clear();
        }
        #endregion SqlPatch

        #region Patch properties



        /// <summary>
        /// Gets the description of the patch.
        /// </summary>
        public override string Description
        {
            // This is the text shown for the patch. The number 100 matches the class name.
            get { return "Normalise Columns 100 - Fleet: Set Replacement drive for existing assets"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{50721E1D-1E0D-4230-8671-5F2F57945F3B}"); }
        }


        #endregion Patch properties


    }
}
