namespace MyData.Admin.AutoPatches.NormalisePatches
{
    using System;
    using System.Collections.Generic;
    using Admin.Helpers;
    using MyData.Components.Patch;
    using Data;
    using Components;
    

    /// <summary>
    ///  Upgrade details for Normalise on default columns -Signals: Owner field to ownership field
    /// </summary> 
    internal class NormaliseColumns108SignalsOwner : SqlPatch
    {
        #region SqlPatch


        /// <summary>
        ///  Upgrade details for Normalise on default columns -Signals: Owner field to ownership field
        /// </summary>
          public NormaliseColumns108SignalsOwner()
        {

            // IgnoreError is false, so if either transfer fails, the patch fails.
            IgnoreError = false;

            
            // List of transfer rules 
            List<WhereClauseStructure> whereClauseStringList = new List<WhereClauseStructure> { new WhereClauseStructure { WhereClauseString = string.Format("owner IS NOT NULL"), Operator = SqlConditionalOperator.OR } };
            // The  transfer
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Signals", "owner", "ownership", whereClauseStringList, true, false));
            // The archived table uses the same owner IS NOT NULL filter, so the list is still
            // needed here.
            SqlQueryCommand.Add(PatchHelper.UpdateColumnValue_WithWhereClause_Command("Signals_archived", "owner", "ownership", whereClauseStringList, true, false));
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
            // This is the text shown for the patch. The number 108 matches the class name.
            get { return "Normalise Columns 108 - Signals: Owner to ownership"; }
        }

        /// <summary>
        /// Gets the <see cref="Cysalix.Core.IUniqueId">Unique Identifier</see> of the patch.
        /// </summary>
        public override Guid ID
        {
            // This GUID is the patch's unique identifier. It must stay the same and must not be
            // reused by another patch.
            get { return new Guid("{DEE46945-BB0A-44F6-AA55-8E7C87DEF257}"); }
        }
         

        #endregion Patch properties


    }
}
